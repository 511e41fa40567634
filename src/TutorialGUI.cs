/*
 * Shows tutorial hints through a static instance: one shared arrow, aimed at the move stick or at
 * a button, plus highlight rings around the move, attack and skill buttons. HideAll turns all of
 * them off. The Controller Setting fields are not used inside this class.
 */
using UnityEngine;
using System.Collections;

public class TutorialGUI : MonoBehaviour {

	static TutorialGUI _instance;
	public static TutorialGUI instance {get{ return _instance;} }

	public GameObject _arrow;
	void Awake()
	{
		_instance = this;
	}

	public void HideAll()
	{
		_arrow.SetActive(false);
		_moveBtnAround.SetActive(false);
		_attackBtnAround.SetActive(false);
		_skillBtnAround.SetActive(false);
	}
	
	public GameObject _moveBtnAround;
	public GameObject _attackBtnAround;
 	public GameObject _skillBtnAround;
	
	public void ShowMoveBtnArrow(Vector2 dir, Transform moveBtnTran, float distance = 100f)
	{
		_arrow.SetActive(true);

		// The angle is measured from straight down, and Vector2.Angle is unsigned, so the sign is
		// chosen by whether dir points right: (1,0) gives 90 and (-1,0) gives -90.
		if(Vector2.Dot(Vector2.right, dir) > 0)
			_arrow.transform.localEulerAngles = new Vector3(0f, 0f, Vector2.Angle(-Vector2.up, dir));
		else
			_arrow.transform.localEulerAngles = new Vector3(0f, 0f, -Vector2.Angle(-Vector2.up, dir));

		// Placed on the button in world space, then shifted along dir by distance in local units.
		_arrow.transform.position = moveBtnTran.position;
		_arrow.transform.localPosition += new Vector3(dir.x, dir.y, 0f) * distance;
	}

	public void ShowBtnArrow(Transform btnTrans)
	{
		StartCoroutine(ShowBtnArrowNext(btnTrans));
	}

	IEnumerator ShowBtnArrowNext(Transform btnTrans)
	{
		// Waits one frame, so the button's transform is read on the next frame.
		yield return null;

		_arrow.SetActive(true);

		_arrow.transform.eulerAngles = Vector3.zero;
		// Sits 0.25 world units above the button and takes its rotation, which overrides the
		// eulerAngles reset above.
		_arrow.transform.position = btnTrans.position + new Vector3(0f, 0.25f, 0f);
		_arrow.transform.rotation = btnTrans.rotation;
	}

	#region Controller Setting

	[Header("Joystick")]
	public GameObject _joystickBackImg;
	public GameObject _move;
	public UISprite _moveImg;
	public TweenPosition _moveTween;

	public GameObject _l1;
	public GameObject _l2;
	public GameObject _r1;
	public GameObject _skill1;
	public GameObject _skill2;

	[Header("Gear Touch")]
	public GameObject _gearTouchBackImg;
	#endregion
}
