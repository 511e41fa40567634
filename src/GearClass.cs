/// <summary>
/// A gear's class: C to S pick skill slots 0 to 3 (class value - 1); P, the top class, shows the first.
/// </summary>
public enum GearClass
{
	P,
	C,
	B,
	A,
	S,
}
