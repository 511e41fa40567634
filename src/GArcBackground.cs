using UnityEngine;

/// <summary>
/// The G-Arc map's base: the turrets of its obstacles fire at it.
/// </summary>
public class GArcBackground : MonoBehaviour
{
	public static Transform _attackTarget;

	private void Awake()
	{
		_attackTarget = transform;
	}
}
