using UnityEngine;

/// <summary>
/// A gun on an obstacle: while auto firing it shoots a bullet at its target every _fireDelay seconds.
/// </summary>
public class Turret : MonoBehaviour
{
	public bool _autoFire;
	public float _fireDelay = 2f;
	[System.NonSerialized]
	public Transform thisTrans;

	private Transform _target;
	private float _fireTime;

	private void Awake()
	{
		thisTrans = transform;
	}

	public void SetTarget(Transform target)
	{
		_target = target;
	}

	private void Update()
	{
		if (!_autoFire || _target == null)
			return;

		_fireTime += Time.deltaTime;
		if (_fireTime >= _fireDelay)
		{
			_fireTime = 0f;
			Bullet bullet = new GameObject("TurretBullet").AddComponent<Bullet>();
			bullet.transform.position = thisTrans.position;
			bullet._target = _target;
		}
	}
}
