/// <summary>
/// Declares no members; everything it does is inherited from Scenario.
/// </summary>
public class Scenario163 : Scenario
{
}
