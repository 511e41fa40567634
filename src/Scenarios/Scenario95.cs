/// <summary>
/// Declares no members; everything it does is inherited from Scenario.
/// </summary>
public class Scenario95 : Scenario
{
}
