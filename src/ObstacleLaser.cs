/*
 * Spins a set of laser beams about an axis and applies hits to whatever enters them. OnEnable
 * gives each beam a random start angle, and Update turns the axis around local z at _speed degrees
 * per second.
 */
using UnityEngine;
using DuelX;

public class ObstacleLaser : MonoBehaviour
{
	public Transform _axis;
	public Transform[] _laserTrans;
	public float _speed = 45;
	
	private Vector3 _rotAxis = Vector3.forward;

	/// <summary>
	/// Update this instance.
	/// </summary>
	private void Update()
	{
		_axis.localEulerAngles += _rotAxis * Time.deltaTime * _speed;
	}

	public void OnEnable()
	{
		for(int i=0; i<_laserTrans.Length; ++i)
			_laserTrans[i].localEulerAngles = _rotAxis * Random.Range(0, 181);
	}

	public void OnTriggerEnter(Collider other)
	{
		switch(other.tag)
		{
		case "Player":
			PoolingSystem.Instance.InstantiateAPS("MissileExplosion", other.transform.position, Quaternion.identity);
			other.GetComponent<Fighter>().Damage(null, 1);
			break;
		case "Enemy":
			PoolingSystem.Instance.InstantiateAPS("MissileExplosion", other.transform.position, Quaternion.identity);
			break;
		case "Bullet":
			other.GetComponent<Bullet>().state = MissileState.Explosion;
			break;
		default:
			break;
		}
	}
}
