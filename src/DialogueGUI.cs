using UnityEngine;

/// <summary>
/// 대화 화면 클래스.
/// </summary>
public class DialogueGUI : MonoBehaviour, IPopup
{
	/// <summary>
	/// 대화 화면의 인스턴스입니다.
	/// </summary>
	private static DialogueGUI _instance;

	/// <summary>
	/// 일반 대사 화면입니다.
	/// </summary>
	public DialogueBox _topDialogue;

	/// <summary>
	/// 대화 배경 이미지입니다.
	/// </summary>
	public UISprite _background;

	/// <summary>
	/// 건너뛰기 버튼의 Label입니다.
	/// </summary>
	public UILabel _skipLabel;
	
	/// <summary>
	/// 건너뛰기 버튼입니다.
	/// </summary>
	public GameObject _skipButton;

	/// <summary>
	/// 화면 터치시 다음으로 넘어갈지 체크하는 변수입니다.
	/// </summary>
	private bool _isTouchToNext = true;

	/// <summary>
	/// Awake시 인스턴스를 등록해줍니다.
	/// </summary>
	void Awake()
	{
		// The static instance is set by the last Awake to run.
		_instance = this;
	}

	public IPopup getInstance()
	{
		return this;
	}

	/// <summary>
	/// 닫기 동작 수행시 실행되는 함수입니다.(스킵 버튼)
	/// </summary>
	public void Close()
	{
		SkipButton();
	}

	/// <summary>
	/// 대화 화면을 셋팅합니다.
	/// </summary>
	/// <param name="characterName">캐릭터 이름</param>
	/// <param name="talk">대사</param>
	public void SetDialogueBox(string characterName, string talk, ScenarioKind scenarioKind, string background = "", bool isTouchToNext = true)
	{
		// Only the first line pushes the popup. Later lines skip this while the background is
		// active.
		if (!_background.gameObject.activeSelf)
			OpenDialogue();

		// With a background name, only the background sprite changes. characterName and talk are
		// ignored and the box keeps its current state.
		if (background == string.Empty)
		{
			_topDialogue.gameObject.SetActive(true);
			_topDialogue.SetDialogue(characterName, TextLanguage.GetText(talk));

			_background.spriteName = "black";
		}
		else
			_background.spriteName = background;

		// The skip button is hidden only in TestMode.
		if (scenarioKind == ScenarioKind.TestMode)
			_skipButton.SetActive(false);
		else
			_skipButton.SetActive(true);

		// This flag decides whether skip and next advance the scenario or re-run the current one.
		_isTouchToNext = isTouchToNext;
	}

	/// <summary>
	/// CharacterImage등 정보가 세팅되어있는 대화창을 안보이게 해줍니다.
	/// </summary>
	public void HideDialogueBox()
	{
		_topDialogue.gameObject.SetActive(false);
	}

	/// <summary>
	/// 대화 화면을 엽니다.
	/// </summary>
	private void OpenDialogue()
	{
		PopupManager.getInstance.Push(this);

		_skipLabel.text = TextLanguage.GetText("Skip");
		_background.gameObject.SetActive(true);
	}

	/// <summary>
	/// 대화 화면을 닫습니다.
	/// </summary>
	public void CloseDialogue()
	{
		PopupManager.getInstance.Pop();

		_topDialogue.gameObject.SetActive(false);
		_background.gameObject.SetActive(false);
	}

	/// <summary>
	/// 건너뛰기 버튼을 누르면 실행되는 함수
	/// </summary>
	public void SkipButton()
	{
		// Unlike CloseDialogue, this pops the popup but leaves the background and box active.
		PopupManager.getInstance.Pop();

		if (_isTouchToNext)
		{
			ScenarioManager.instance.currentMission.SkipDialogue();
		}
		else
		{
			ScenarioManager.instance.currentMission.CurrentScenario();
		}
	}

	/// <summary>
	/// 다음 버튼을 누르면 실행되는 함수
	/// </summary>
	public void NextButton()
	{
		// The scenario moves only once typing has finished. A tap mid-line just completes the
		// text.
		if (_topDialogue.IsNextDialogue())
		{
			if (_isTouchToNext)
			{
				ScenarioManager.instance.currentMission.NextScenario();
			}
			else
			{
				ScenarioManager.instance.currentMission.CurrentScenario();
			}
		}
	}

	/// <summary>
	/// 대화 화면의 인스턴스입니다.
	/// </summary>
	public static DialogueGUI instance
	{
		get
		{
			return _instance;
		}
	}

	/// <summary>
	/// 전체 화면 이미지의 활성 여부를 반환합니다.
	/// </summary>
	public bool isOpenDialogue
	{
		get
		{
			return _background.gameObject.activeSelf;
		}
	}

	/// <summary>
	/// 대사 화면의 활성 여부를 반환합니다.
	/// </summary>
	public bool isSpeechDialogue
	{
		get
		{
			return _topDialogue.gameObject.activeSelf;
		}
	}
}
