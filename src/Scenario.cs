using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A mission's script: the steps it goes through in order (its lines of dialogue, waves and end), which the
/// mission fills. Each mission (Scenario1 ..., ScenarioPVP, EventScenario17 ...) is a subclass that
/// ScenarioManager creates and starts with Init.
/// </summary>
public class Scenario : MonoBehaviour
{
	private string _scenarioID;
	private ScenarioKind _scenarioKind;
	private bool _successResult;

	private List<EventCall> _steps = new List<EventCall>();
	private List<bool> _isDialogueStep = new List<bool>();
	private int _currentStep = -1;

	/// <summary>
	/// Starts the mission at its first step.
	/// </summary>
	public void Init(string scenarioID, ScenarioKind scenarioKind)
	{
		_scenarioID = scenarioID;
		_scenarioKind = scenarioKind;
		_currentStep = -1;
		NextScenario();
	}

	/// <summary>
	/// Adds a step of the mission's play.
	/// </summary>
	public void AddStep(EventCall step)
	{
		_steps.Add(step);
		_isDialogueStep.Add(false);
	}

	/// <summary>
	/// Adds a step that shows a line of dialogue (talk is a text key); skipping runs on past these.
	/// </summary>
	public void AddDialogue(string characterName, string talk)
	{
		_steps.Add(() => DialogueGUI.instance.SetDialogueBox(characterName, talk, _scenarioKind));
		_isDialogueStep.Add(true);
	}

	/// <summary>
	/// Runs the next step, if there is one.
	/// </summary>
	public void NextScenario()
	{
		if (_currentStep + 1 < _steps.Count)
		{
			_currentStep++;
			_steps[_currentStep]();
		}
	}

	/// <summary>
	/// Runs the current step again.
	/// </summary>
	public void CurrentScenario()
	{
		if (_currentStep >= 0 && _currentStep < _steps.Count)
			_steps[_currentStep]();
	}

	/// <summary>
	/// Runs on past the lines of dialogue to the first step that is not one.
	/// </summary>
	public void SkipDialogue()
	{
		do
		{
			_currentStep++;
		}
		while (_currentStep < _steps.Count && _isDialogueStep[_currentStep]);

		if (_currentStep < _steps.Count)
			_steps[_currentStep]();
	}

	/// <summary>
	/// Ends the mission and records its result with ScenarioManager.
	/// </summary>
	public void EndScenario(bool isSuccess, int score, long starScore, MissionLevel missionLevel)
	{
		_successResult = isSuccess;
		ScenarioManager.instance.SetCurrentScenarioSuccessResult(isSuccess, score, starScore, missionLevel);
	}

	public ScenarioKind scenarioKind
	{
		get { return _scenarioKind; }
	}

	public bool successResult
	{
		get { return _successResult; }
	}
}
