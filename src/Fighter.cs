using UnityEngine;

/// <summary>
/// A plane in the scene flying a gear: it flies to a point it is given, takes damage and explodes at no HP.
/// </summary>
public class Fighter : MonoBehaviour
{
	public PlaneInfo planeInfo;
	public FighterState state;
	[System.NonSerialized]
	public Transform thisTrans;
	public float _moveSpeed = 40f;
	/// <summary>
	/// How far CameraOutRemove flies the plane before it is removed, out of the camera's view.
	/// </summary>
	public float _cameraOutDistance = 60f;

	private int _hp;
	private Vector3 _moveTarget;
	private bool _isMove;
	private bool _isRemove;

	private void Awake()
	{
		thisTrans = transform;
	}

	/// <summary>
	/// Fills HP from the plane's info and stops any flight; the player's plane is tagged "Player", others "Enemy".
	/// </summary>
	public void Init(bool isPlayer)
	{
		tag = isPlayer ? "Player" : "Enemy";
		_hp = planeInfo.totalHp;
		_isMove = false;
		_isRemove = false;
	}

	public void SetMoveTarget(Vector3 target)
	{
		_moveTarget = target;
		_isMove = true;
	}

	/// <summary>
	/// Flies off out of the camera's view and is removed there.
	/// </summary>
	public void CameraOutRemove()
	{
		SetMoveTarget(thisTrans.position + Vector3.right * _cameraOutDistance);
		_isRemove = true;
	}

	public void Damage(Fighter attacker, int damage)
	{
		_hp -= damage;
		if (_hp <= 0)
		{
			PoolingSystem.Instance.InstantiateAPS("GearExplosion", thisTrans.position, Quaternion.identity);
			Destroy(gameObject);
		}
	}

	private void Update()
	{
		if (!_isMove)
			return;

		thisTrans.position = Vector3.MoveTowards(thisTrans.position, _moveTarget, _moveSpeed * Time.deltaTime);
		if (thisTrans.position == _moveTarget)
		{
			_isMove = false;
			if (_isRemove)
			{
				Destroy(gameObject);
			}
		}
	}
}
