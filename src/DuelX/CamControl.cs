using UnityEngine;

namespace DuelX
{
	/// <summary>
	/// The scene's camera: follows its target plane, and eases over to a new one over the given seconds. The
	/// NGUI camera draws the screens.
	/// </summary>
	public class CamControl : MonoBehaviour
	{
		public static CamControl camControl;

		public CamMode camMode;
		public Camera nguiCam;
		[System.NonSerialized]
		public Transform _thisTrans;
		public Vector3 _offset = new Vector3(0f, 0f, -30f);

		private Fighter _target;
		private float _changeTime;

		private void Awake()
		{
			camControl = this;
			_thisTrans = transform;
		}

		public void SetTarget(Fighter target)
		{
			_target = target;
			_changeTime = 0f;
		}

		public void PlaneChangeCam(Fighter target, float changeTime)
		{
			_target = target;
			_changeTime = changeTime;
		}

		private void LateUpdate()
		{
			if (_target == null)
				return;

			Vector3 goal = _target.thisTrans.position + _offset;
			if (_changeTime > Time.deltaTime)
			{
				_thisTrans.position = Vector3.Lerp(_thisTrans.position, goal, Time.deltaTime / _changeTime);
				_changeTime -= Time.deltaTime;
			}
			else
			{
				_thisTrans.position = goal;
			}
		}
	}
}
