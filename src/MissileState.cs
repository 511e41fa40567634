/// <summary>
/// A bullet flies to its target, explodes (set by a hit or an obstacle), then is removed.
/// </summary>
public enum MissileState
{
	Move,
	Explosion,
	Remove,
}
