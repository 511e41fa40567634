// Stand-in for UnityEngine.Coroutine: a routine that the player loop steps until it ends.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		internal object waitingFor;
		internal int yieldFrame;
		internal int readyFrame;

		internal Coroutine()
		{
		}
	}
}
