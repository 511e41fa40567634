/*
 * Checks core game classes one behaviour at a time: text fallback, sound and mixer options,
 * message and permission popups, tutorial arrows, queued event dialogue, a rotating obstacle and
 * state switching. Most tests build the object under test from a one-line view text, call its
 * methods and read its fields directly, and advance time with Frames where results come later.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CoreFrameTests : GameTest
{
	[Fact]
	public void TextFallsBackToEnglishAndShowsMissingKeys()
	{
		// Korean is set, yet Identify yields its English text and an unknown key comes back
		// unchanged.
		TextLanguage.Init(SystemLanguage.Korean);
		Assert.Equal("OK", TextLanguage.GetText("Identify"));
		Assert.Equal("NoSuchKey", TextLanguage.GetText("NoSuchKey"));

		TextLanguage.SetPlayerName("Ace");
		TextLanguage.SetPlayerName("Bob");
		Assert.Equal("Bob", TextLanguage.GetText("PlayerName"));
	}

	[Fact]
	public void SoundPlaysEachStatesMusicAndEngineVolume()
	{
		var sound = Build<SoundManager>("Sound: SoundManager");
		float volume;

		sound.PlayBGMAndEffect(GameState.Main);
		Assert.Same(sound._lobbyBGM, sound._bgmAudioSource.clip);
		Assert.True(sound._bgmAudioSource.isPlaying);
		// Main leaves the engine group at 0, and Gamble sets -80, the value the option test
		// expects for a muted group.
		sound._audioMixer.GetFloat("planeEngineVolume", out volume);
		Assert.Equal(0f, volume);

		sound.PlayBGMAndEffect(GameState.Gamble);
		sound._audioMixer.GetFloat("planeEngineVolume", out volume);
		Assert.Equal(-80f, volume);

		sound.PlayBGMAndEffect(GameState.Play);
		Assert.Equal("01_Battle_BGM_take01_ver02", sound._bgmAudioSource.clip.name);
	}

	[Fact]
	public void SoundOptionsMuteTheMixer()
	{
		var sound = Build<SoundManager>("Sound: SoundManager");
		// Music off mutes only the music group, and effects keep -5 until sound is turned off too.
		DuelX.Option.enableMusic = false;
		sound.SetOption();
		float music, effects;
		sound._audioMixer.GetFloat("bgmVolume", out music);
		sound._audioMixer.GetFloat("effectVolume", out effects);
		Assert.Equal(-80f, music);
		Assert.Equal(-5f, effects);

		DuelX.Option.enableSound = false;
		sound.SetOption();
		sound._audioMixer.GetFloat("effectVolume", out effects);
		Assert.Equal(-80f, effects);
	}

	[Fact]
	public void MessagePopupWithOneTextShowsOneButtonThatRunsItsCallback()
	{
		var box = Build<MessageBox>("MessageBox: MessageBox");
		int noCalls = 0;
		// An empty second text gives the one-button form: the third text labels the identify
		// button, which runs the last callback and not the null one.
		box.YesNoPopup("Hi", string.Empty, "OK", null, () => noCalls++);

		YesNoPopup popup = box._yesNoPopup;
		Assert.True(popup._identityButton.activeSelf);
		Assert.False(popup._yesBtn.gameObject.activeSelf);
		Assert.Equal("OK", popup._identifyBtn.text);
		Assert.Same(popup, PopupManager.getInstance.GetTop());

		// SendMessage calls the handler by its method name, after which the popup hides and leaves
		// the popup stack.
		popup.SendMessage("IdentifyButton");
		Assert.Equal(1, noCalls);
		Assert.False(popup.gameObject.activeSelf);
		Assert.Equal(0, PopupManager.getInstance.GetStackCount());
	}

	[Fact]
	public void MessagePopupWithTwoTextsRunsTheButtonsOwnCallback()
	{
		var box = Build<MessageBox>("MessageBox: MessageBox");
		var calls = new List<string>();
		// With both texts set the popup takes the yes/no form, and 40 becomes the message's font
		// size.
		box.YesNoPopup("Quit?", "Yes", "No", () => calls.Add("yes"), () => calls.Add("no"), NGUIText.Alignment.Center, 40);

		YesNoPopup popup = box._yesNoPopup;
		Assert.True(popup._yesBtn.gameObject.activeSelf);
		Assert.True(popup._noBtn.gameObject.activeSelf);
		Assert.False(popup._identityButton.activeSelf);
		Assert.Equal(40, popup._message.fontSize);

		popup.SendMessage("NoButton");
		Assert.Equal(new[] { "no" }, calls);
		Assert.False(popup.gameObject.activeSelf);
		Assert.Equal(0, PopupManager.getInstance.GetStackCount());
	}

	[Fact]
	public void PermissionPopupRunsItsCallbackOnce()
	{
		var popup = new GameObject("Permission").AddComponent<PermissionPopup>();
		int calls = 0;
		popup.Show(() => calls++);
		Assert.True(popup.gameObject.activeSelf);

		// A second Hide must not run the callback again.
		popup.Hide();
		popup.Hide();
		Assert.Equal(1, calls);
		Assert.False(popup.gameObject.activeSelf);
	}

	[Fact]
	public void TutorialArrowTurnsToTheDirectionAndStandsOffTheButton()
	{
		var tutorial = Build<TutorialGUI>("Tutorial: TutorialGUI");
		var button = new GameObject("Button").transform;
		button.position = new Vector3(10f, 20f, 0f);

		// Right gives 90 degrees about z and a spot 100 units that way, (10, 20) + 100 × (1, 0) =
		// (110, 20), while left gives 270 degrees and (-90, 20).
		tutorial.ShowMoveBtnArrow(Vector2.right, button, 100f);
		Assert.Equal(90f, tutorial._arrow.transform.localEulerAngles.z, 3);
		Assert.Equal(new Vector3(110f, 20f, 0f), tutorial._arrow.transform.position);

		tutorial.ShowMoveBtnArrow(Vector2.left, button, 100f);
		Assert.Equal(270f, tutorial._arrow.transform.localEulerAngles.z, 3);
		Assert.Equal(new Vector3(-90f, 20f, 0f), tutorial._arrow.transform.position);
	}

	[Fact]
	public void TutorialButtonArrowIsPlacedAFrameLater()
	{
		var tutorial = Build<TutorialGUI>("Tutorial: TutorialGUI");
		tutorial.HideAll();
		var button = new GameObject("Button").transform;
		button.position = new Vector3(1f, 2f, 3f);

		// The arrow stays hidden in the calling frame, and a frame later it shows 0.25 above the
		// button, so (1, 2, 3) becomes (1, 2.25, 3).
		tutorial.ShowBtnArrow(button);
		Assert.False(tutorial._arrow.activeSelf);

		Frames(1);
		Assert.True(tutorial._arrow.activeSelf);
		Assert.Equal(new Vector3(1f, 2.25f, 3f), tutorial._arrow.transform.position);
	}

	[Fact]
	public void EventDialogueShowsQueuedLinesInTurnThenHides()
	{
		var dialogue = Build<StateEventDialogueGUI>("EventDialogue: StateEventDialogueGUI");
		dialogue.Init();
		// The second line queues behind the first: 32 frames later it shows, and 32 more hide the
		// emptied dialogue.
		dialogue.Play("Astaroth", "First", 0.5f);
		dialogue.Play("Michael", "Second", 0.5f);

		Assert.Equal("Astaroth", dialogue._sprite.spriteName);
		Assert.Equal("First", dialogue._label.text);

		Frames(32);
		Assert.Equal("Michael", dialogue._sprite.spriteName);
		Assert.Equal("Second", dialogue._label.text);
		Assert.True(dialogue.gameObject.activeSelf);

		Frames(32);
		Assert.False(dialogue.gameObject.activeSelf);
	}

	[Fact]
	public void RotatingObstacleIsPlacedAtItsDepthAndResetsOnce()
	{
		var obstacle = new GameObject("Obstacle").AddComponent<ObstacleRotaionRandom>();
		obstacle.gameObject.SetActive(false);
		int resets = 0;
		obstacle.resetGameObject = () => resets++;

		// Both calls move the same transform, so the first result ends at 300, and the reset runs
		// once and is then cleared.
		Transform placed = obstacle.SetObstacle(250f);
		obstacle.SetObstacle(300f);

		Assert.True(obstacle.gameObject.activeSelf);
		Assert.Equal(300f, placed.position.z);
		Assert.Equal(1, resets);
		Assert.Null(obstacle.resetGameObject);
		Assert.InRange(placed.eulerAngles.z, 0f, 180.01f);
	}

	[Fact]
	public void SwitchingToAStateTheSceneDoesNotHoldIsLoggedAndKeepsTheCurrentOne()
	{
		Build<DuelX.CamControl>("Camera: DuelX.CamControl");
		var hangar = Build<DuelX.Hangar>("Hangar: DuelX.Hangar gameState=Hangar");
		DuelX.StateBase.SwitchState(GameState.Hangar);

		// The scene holds no Option state, so the switch is logged by name and Hangar stays
		// current and shown.
		DuelX.StateBase.SwitchState(GameState.Option);
		Assert.Contains(Debug.TakeLog(), line => line.Contains("Option"));
		Assert.Same(hangar, DuelX.StateBase.currentState);
		Assert.True(hangar.gameObject.activeSelf);
	}
}
