using UnityEngine;
using System.Collections.Generic;

namespace DuelX
{
	/// <summary>
	/// A screen of the game. Each state in the scene registers itself in Awake under its gameState and stays
	/// hidden until SwitchState enters it.
	/// </summary>
	public abstract class StateBase : MonoBehaviour
	{
		private static readonly Dictionary<GameState, StateBase> _states = new Dictionary<GameState, StateBase>();
		private static StateBase _currentState;
		private static GameState _beforeGameState;

		public GameState gameState;

		public static StateBase currentState
		{
			get { return _currentState; }
		}

		/// <summary>
		/// The state that was current before the last switch.
		/// </summary>
		public static GameState beforeGameState
		{
			get { return _beforeGameState; }
		}

		protected virtual void Awake()
		{
			_states[gameState] = this;
			gameObject.SetActive(false);
		}

		public abstract void Enter();

		public abstract void Exit();

		public abstract void Pause();

		public abstract void Resume();

		/// <summary>
		/// Exits the current state and enters the one registered for the value. A state that the scene doesn't
		/// hold is logged and the current state stays.
		/// </summary>
		public static void SwitchState(GameState state)
		{
			StateBase next;
			if (!_states.TryGetValue(state, out next) || next == null)
			{
				Debug.LogWarning("The scene holds no state " + state);
				return;
			}

			if (_currentState != null)
			{
				_beforeGameState = _currentState.gameState;
				_currentState.Exit();
			}

			_currentState = next;
			next.Enter();
		}
	}
}
