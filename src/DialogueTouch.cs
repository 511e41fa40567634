using UnityEngine;

/// <summary>
/// 다음 대사로 넘기기 위한 터치입니다.
/// </summary>
public class DialogueTouch : MonoBehaviour
{
	/// <summary>
	/// 클릭시 실행되는 함수입니다.
	/// </summary>
	void OnClick()
	{
		// Requires a DialogueGUI to have run Awake so that instance is set.
		DialogueGUI.instance.NextButton();
	}

}
