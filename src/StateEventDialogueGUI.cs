/*
 * Queues speaker dialogue lines and plays them one at a time in a sliding panel. Play appends a
 * closure that sets the portrait, localized name and text and resets the timer. It starts the
 * coroutine only when the object is inactive, so calls made while a line is showing just extend
 * the queue. PlayDialogue gives every queued entry the duration passed by the call that started
 * it, then hides itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StateEventDialogueGUI : MonoBehaviour
{
	public UISprite _sprite;
	public UILabel _name;
	public UILabel _label;

	private float _currentTime;
	private float _speed = 15;

	public Vector3 _hidePosition;
	public Transform _moveGUIRoot;

	private List<EventCall> _eventList = new List<EventCall>();

	public void Init()
	{
		gameObject.SetActive(false);
	}

	public void Play(string name, string dialogue, float time)
	{
		_eventList.Add(() => {
			// Names not listed below fall through to the "Enermy" portrait.
			switch(name)
			{
			case "Gunther":
			case "Astaroth":
				_sprite.spriteName = "Astaroth";
				break;
			case "ControlTower":
			case "Peacemaker":
			case "SupportRequest":
			case "Morpheus":
				_sprite.spriteName = "OurForces";
				break;
			case "Unknown":
			case "Hermes":
				_sprite.spriteName = "Unknown";
				break;
			case "??":
				_sprite.spriteName = "DarkGear";
				break;
			case "Michael":
				_sprite.spriteName = "Michael";
				break;
			default:
				_sprite.spriteName = "Enermy";
				break;
			};

			_name.text = TextLanguage.GetText(name);
			_label.text = dialogue;
			_currentTime = 0;
		});

		if(gameObject.activeSelf == false)
		{
			gameObject.SetActive(true);
			StartCoroutine(PlayDialogue(time));
		}
	}

	IEnumerator PlayDialogue(float time)
	{
		while(_eventList.Count > 0)
		{
			_moveGUIRoot.localPosition = _hidePosition;

			_eventList[0]();
			
			while(_currentTime < time)
			{
				// For the first half of an entry's time the panel eases toward the origin, then
				// back toward _hidePosition; each frame closes _speed*deltaTime of the gap, e.g.
				// 15*0.016 ≈ 0.24.
				if(_currentTime <= time * 0.5f)
					_moveGUIRoot.localPosition = Vector3.Lerp(_moveGUIRoot.localPosition, Vector3.zero, _speed * Time.deltaTime);
				else 
					_moveGUIRoot.localPosition = Vector3.Lerp(_moveGUIRoot.localPosition, _hidePosition, _speed * Time.deltaTime);

				_currentTime += Time.deltaTime;
				yield return new WaitForEndOfFrame();
			}

			_eventList.RemoveAt(0);
		}

		_eventList.Clear();
		gameObject.SetActive(false);
	}
}
