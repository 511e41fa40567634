/*
 * Runs a scenario's queued lines and steps through the dialogue screen, and checks the typing,
 * what a tap does and what the skip button does. The constructor builds a sound manager and a
 * dialogue screen whose top box holds two typewriter labels. It then plays event "17", so each
 * test adds its lines and steps to that event's mission.
 */
using UnityEngine;
using Xunit;

public class DialogueTests : GameTest
{
	DialogueGUI _dialogue;
	DialogueBox _box;
	GameObject _touch;
	Scenario _mission;

	/// <summary>
	/// The scene's dialogue screen, each typewriter on its line's label, and a mission to talk in.
	/// </summary>
	public DialogueTests()
	{
		Build<SoundManager>("Sound: SoundManager");
		// Each label's typewriter calls WriteFinish on the top box when its text is fully typed.
		// That call is what lets a tap either finish the typing or move to the next line.
		const string typewriter = "UILabel TypewriterEffect eventReceiver=@_topDialogue callWhenFinished=WriteFinish";
		_dialogue = Build<DialogueGUI>("Dialogue: DialogueGUI\n  _background: UISprite DialogueTouch inactive\n"
			+ "  _topDialogue: DialogueBox inactive _wirteEffect=@_talk _zinaWirteEffect=@_zinaTalk\n    _talk: " + typewriter + "\n    _zinaTalk: " + typewriter);
		_box = _dialogue._topDialogue;
		_touch = _dialogue._background.gameObject;
		// Playing the event is what sets currentMission, so it must run before the mission is
		// read.
		ScenarioManager.instance.PlayEvent("17");
		_mission = ScenarioManager.instance.currentMission;
	}

	[Fact]
	public void LinesTypeATapFinishesOrMovesOnAndSkipRunsPastTheDialogue()
	{
		int fights = 0;
		_mission.AddDialogue("Gunther", "Bandits at twelve");
		_mission.AddDialogue("Jina", "Ready");
		_mission.AddDialogue("Hermes", "Unused");
		_mission.AddStep(() => fights++);
		_mission.NextScenario();
		// After three frames only the first letter "B" is typed, so the line is still being
		// written.
		Frames(3);

		Assert.Equal("Astaroth", _box._characterImg.spriteName);
		Assert.Equal("Gunther", _box._name.text);
		Assert.Equal("B", _box._talk.text);
		Assert.False(_box._writeFinishEffect.activeSelf);
		Assert.Same(_dialogue, PopupManager.getInstance.GetTop());
		_touch.SendMessage("OnClick");
		Assert.Equal("Bandits at twelve", _box._talk.text);
		Assert.True(_box._writeFinishEffect.activeSelf);
		// The second tap moves on to the "Jina" line, which is shown on the zina label with its
		// texture.
		_touch.SendMessage("OnClick");
		Assert.True(_box._zinaTalk.gameObject.activeSelf);
		Assert.Same(_box._zina1, _box._zinaTexture.mainTexture);

		// Skip jumps over the remaining "Hermes" line to the queued step. That step runs exactly
		// once and leaves nothing on the popup stack.
		_dialogue.gameObject.SendMessage("SkipButton");
		Assert.Equal(1, fights);
		Assert.Equal(0, PopupManager.getInstance.GetStackCount());
	}

	[Fact]
	public void WithoutTouchToNextTapAndSkipRunTheStepAgain()
	{
		int shown = 0;
		// The step shows a box with the last argument false. Trace: NextScenario runs the step
		// (1). The first tap only completes the typing. The second tap reruns the step (2), and so
		// does the skip (3). The +100 step never runs.
		_mission.AddStep(() => { shown++; _dialogue.SetDialogueBox("Hermes", "Hold", ScenarioKind.Mission, "", false); });
		_mission.AddStep(() => shown += 100);
		_mission.NextScenario();
		_touch.SendMessage("OnClick");
		_touch.SendMessage("OnClick");
		_dialogue.gameObject.SendMessage("SkipButton");

		Assert.Equal(3, shown);
		Assert.Equal("Unknown", _box._characterImg.spriteName);
	}
}
