using UnityEngine;
using System.Collections;

/// <summary>
/// A missile flying to its target; it explodes there, or where a hit or an obstacle sets it exploding.
/// </summary>
public class Bullet : MonoBehaviour
{
	[System.NonSerialized]
	public Transform _target;
	public SkillType skillType;
	public MissileState state;
	public float _speed = 30f;

	private void Update()
	{
		if (state == MissileState.Explosion)
		{
			StartCoroutine(Boom());
		}
		else if (state == MissileState.Move && _target != null)
		{
			transform.position = Vector3.MoveTowards(transform.position, _target.position, _speed * Time.deltaTime);
			if (transform.position == _target.position)
			{
				state = MissileState.Explosion;
			}
		}
	}

	/// <summary>
	/// Places the explosion and removes the bullet.
	/// </summary>
	public IEnumerator Boom()
	{
		state = MissileState.Remove;
		PoolingSystem.Instance.InstantiateAPS("MissileExplosion", transform.position, Quaternion.identity);
		Destroy(gameObject);
		yield break;
	}
}
