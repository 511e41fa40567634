using UnityEngine;

/// <summary>
/// 대화 화면 클래스.
/// </summary>
public class DialogueBox : MonoBehaviour
{
	/// <summary>
	/// 캐릭터 이미지입니다.
	/// </summary>
	public UISprite _characterImg;

	/// <summary>
	/// 캐릭터 이름입니다.
	/// </summary>
	public UILabel _name;

	/// <summary>
	/// 대사입니다.
	/// </summary>
	public UILabel _talk;

	/// <summary>
	/// 지나 스킨의 대사입니다.
	/// </summary>
	public UILabel _zinaTalk;

	/// <summary>
	/// 대사 출력 효과입니다.
	/// </summary>
	public TypewriterEffect _wirteEffect;

	/// <summary>
	/// 지나 스킨의 대사 출력 효과입니다.
	/// </summary>
	public TypewriterEffect _zinaWirteEffect;

	/// <summary>
	/// 대사 출력이 끝나면 활성화되는 효과입니다.
	/// </summary>
	public GameObject _writeFinishEffect;

	/// <summary>
	/// 대사 출력 시 발생되는 소리입니다.
	/// </summary>
	public AudioClip _showDialogueSound;

	#region 지나

	/// <summary>
	/// 지나 스킨의 이미지입니다.
	/// </summary>
	[Header("Zina")]
	public UITexture _zinaTexture;

	/// <summary>
	/// 지나 스킨의 이미지 1입니다.
	/// </summary>
	public Texture _zina1;

	/// <summary>
	/// 지나 스킨의 이미지 2입니다.
	/// </summary>
	public Texture _zina2;

	#endregion

	/// <summary>
	/// 대화 화면을 셋팅합니다.
	/// </summary>
	/// <param name="characterName">캐릭터 이름</param>
	/// <param name="talk">대사</param>
	public void SetDialogue(string characterName, string talk)
	{
		// The finish marker stays hidden until WriteFinish fires for this line.
		_writeFinishEffect.SetActive(false);

		// Several speakers share one portrait sprite. Any unlisted name is used directly as the
		// sprite name, so the atlas needs a sprite with that exact name.
		switch (characterName)
		{
			case "Gunther":
			case "Astaroth":
				_characterImg.gameObject.SetActive(true);
				_zinaTexture.gameObject.SetActive(false);

				_characterImg.spriteName = "Astaroth";
				break;

			case "ControlTower":
			case "Peacemaker":
			case "SupportRequest":
			case "Morpheus":
				_characterImg.gameObject.SetActive(true);
				_zinaTexture.gameObject.SetActive(false);

				_characterImg.spriteName = "OurForces";
				break;

			case "Unknown":
			case "Hermes":
				_characterImg.gameObject.SetActive(true);
				_zinaTexture.gameObject.SetActive(false);

				_characterImg.spriteName = "Unknown";
				break;

			case "??":
				_characterImg.gameObject.SetActive(true);
				_zinaTexture.gameObject.SetActive(false);

				_characterImg.spriteName = "DarkGear";
				break;

			// Jina uses a texture instead of the sprite. Chapter 1 gets _zina1 with its own size
			// and position, and every other chapter gets _zina2.
			case "Jina":
				_characterImg.gameObject.SetActive(false);
				_zinaTexture.gameObject.SetActive(true);

				if (ScenarioManager.instance.currentChapter == 1)
				{
					_zinaTexture.mainTexture = _zina1;
					_zinaTexture.width = 532;
					_zinaTexture.height = 793;
					_zinaTexture.gameObject.transform.localPosition = new Vector3(-413f, -77f, 0f);
				}
				else
				{
					_zinaTexture.mainTexture = _zina2;
					_zinaTexture.width = 600;
					_zinaTexture.height = 782;
					_zinaTexture.gameObject.transform.localPosition = new Vector3(-324f, -86f, 0f);
				}
				break;

			default:
				_characterImg.gameObject.SetActive(true);
				_zinaTexture.gameObject.SetActive(false);

				_characterImg.spriteName = characterName;
				break;
		}

		// The speaker name doubles as the text key for the name label.
		_name.text = TextLanguage.GetText(characterName);
		// Jina has her own label and typewriter. ResetToBeginning restarts typing for the new
		// line.
		if (characterName == "Jina")
		{
			_talk.gameObject.SetActive(false);
			_zinaTalk.gameObject.SetActive(true);

			_zinaTalk.text = talk;
			_zinaWirteEffect.ResetToBeginning();
		}
		else
		{
			_talk.gameObject.SetActive(true);
			_zinaTalk.gameObject.SetActive(false);

			_talk.text = talk;
			_wirteEffect.ResetToBeginning();
		}

		SoundManager.instance.PlayOneShotGUI(_showDialogueSound);
	}

	/// <summary>
	/// 다음 대사로 출력해야 하는지 체크합니다.
	/// </summary>
	/// <returns>출력이 완료되어있을 시 true.</returns>
	public bool IsNextDialogue()
	{
		// A tap while either typewriter runs completes the text and returns false. Only when both
		// are idle does the next line proceed.
		if (_wirteEffect.isActive)
		{
			_wirteEffect.Finish();
			return false;
		}
		else if (_zinaWirteEffect.isActive)
		{
			_zinaWirteEffect.Finish();
			return false;
		}
		else
		{
			return true;
		}
	}

	/// <summary>
	/// 출력이 끝났을 시 발생되는 이벤트입니다.
	/// </summary>
	public void WriteFinish()
	{
		_writeFinishEffect.SetActive(true);
	}
}
