/// <summary>
/// A gear's role; each name is a text key.
/// </summary>
public enum PlaneType
{
	Fighter,
	Interceptor,
	Bomber,
	Support,
}
