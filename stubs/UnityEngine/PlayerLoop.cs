// Part of the engine stand-in: the player loop that the host drives. Not a Unity API; the host (example, tests)
// calls RunFrame, and the engine's own classes call the rest.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly HashSet<Component> awoken = new HashSet<Component>();
		static readonly HashSet<Component> started = new HashSet<Component>();
		static readonly HashSet<Component> enabled = new HashSet<Component>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		internal static bool buildingAsset;
		internal static bool deferAwake;
		static bool inFrame;

		/// <summary>
		/// The length of one frame in seconds, which Time.deltaTime gives.
		/// </summary>
		public static float frameStep = 1f / 60f;

		/// <summary>
		/// Exceptions that a script threw inside the loop; Unity logs them and goes on, and so does this.
		/// </summary>
		public static readonly List<Exception> exceptions = new List<Exception>();

		/// <summary>
		/// One frame: Start, FixedUpdate, Update, coroutines, LateUpdate, end-of-frame coroutines, then the Destroys.
		/// </summary>
		public static void RunFrame()
		{
			Time.deltaTime = frameStep;
			Time.time += frameStep;
			Time.frameCount++;
			inFrame = true;
			Input.BeginFrame();

			foreach (MonoBehaviour b in LiveBehaviours())
				if (!started.Contains(b) && b.isActiveAndEnabled)
				{
					started.Add(b);
					Call(b, "Start");
				}
			// FixedUpdate runs exactly once per frame here, with the frame's own step, while Unity
			// runs it zero or more times per frame at its fixed timestep.
			foreach (MonoBehaviour b in LiveBehaviours())
				if (b.isActiveAndEnabled)
					Call(b, "FixedUpdate");
			foreach (MonoBehaviour b in LiveBehaviours())
				if (b.isActiveAndEnabled && started.Contains(b))
					Call(b, "Update");
			StepCoroutines(false);
			foreach (MonoBehaviour b in LiveBehaviours())
				if (b.isActiveAndEnabled && started.Contains(b))
					Call(b, "LateUpdate");
			inFrame = false;
			StepCoroutines(true);
			Input.EndFrame();

			foreach (var pair in destroys.ToList())
				if (pair.Value <= Time.time)
				{
					destroys.Remove(pair);
					DestroyNow(pair.Key);
				}
		}

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++)
				RunFrame();
		}

		/// <summary>
		/// Destroys every object of the scene at once, also those that scripts make while being destroyed, for a host
		/// that starts over.
		/// </summary>
		public static void Reset()
		{
			while (scene.Count > 0)
				DestroyNow(scene.Find(g => g.transform.parent == null) ?? scene[0]);
			coroutines.Clear();
			destroys.Clear();
			awoken.Clear();
			started.Clear();
			enabled.Clear();
			exceptions.Clear();
			Time.time = 0f;
			Time.frameCount = 0;
		}

		internal static IEnumerable<GameObject> SceneObjects()
		{
			return scene.Where(g => !g.destroyed).ToList();
		}

		static List<MonoBehaviour> LiveBehaviours()
		{
			return scene.Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
		}

		internal static void Register(GameObject go)
		{
			scene.Add(go);
		}

		internal static void Awaken(Component c)
		{
			if (awoken.Add(c))
				Call(c, "Awake");
			if (c is Behaviour b && b.enabled && c.gameObject.activeInHierarchy && enabled.Add(c))
				Call(c, "OnEnable");
		}

		static void Disable(Component c)
		{
			if (enabled.Remove(c))
				Call(c, "OnDisable");
		}

		internal static void Activate(GameObject go)
		{
			foreach (Transform t in go.transform.Hierarchy())
				if (t.gameObject.activeInHierarchy)
					foreach (Component c in t.gameObject.components.ToList())
						if (t.gameObject.activeInHierarchy)
							Awaken(c);
		}

		internal static void Deactivate(GameObject go)
		{
			foreach (Transform t in go.transform.Hierarchy())
				if (t.gameObject.activeInHierarchy)
					foreach (Component c in t.gameObject.components.ToList())
					{
						if (c is MonoBehaviour m)
							StopCoroutines(m, null);
						Disable(c);
					}
		}

		internal static void SetEnabled(Behaviour b, bool value)
		{
			if (value)
				Awaken(b);
			else
				Disable(b);
		}

		internal static void ScheduleDestroy(Object obj, float at)
		{
			destroys.Add(new KeyValuePair<Object, float>(obj, at));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			if (obj is GameObject go)
			{
				foreach (Transform t in go.transform.Hierarchy().Reverse())
					foreach (Component c in t.gameObject.components.ToList())
						DestroyComponent(c);
				foreach (Transform t in go.transform.Hierarchy())
					t.gameObject.destroyed = true;
				if (go.transform.parent != null)
					go.transform.parent.children.Remove(go.transform);
				scene.RemoveAll(g => g.destroyed);
			}
			else if (obj is Component c)
			{
				DestroyComponent(c);
				c.gameObject.components.Remove(c);
			}
			else
				obj.destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			if (c.destroyed)
				return;
			if (c is MonoBehaviour m)
				StopCoroutines(m, null);
			Disable(c);
			if (awoken.Contains(c))
				Call(c, "OnDestroy");
			c.destroyed = true;
			awoken.Remove(c);
			started.Remove(c);
		}

		internal static MethodInfo FindMethod(Type type, string methodName, object value)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo[] methods = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == methodName && m.GetParameters().Length <= 1).ToArray();
				MethodInfo withArg = methods.FirstOrDefault(m => m.GetParameters().Length == 1 && (value == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(value)));
				MethodInfo method = value != null ? withArg ?? methods.FirstOrDefault(m => m.GetParameters().Length == 0) : methods.FirstOrDefault(m => m.GetParameters().Length == 0) ?? withArg;
				if (method != null)
					return method;
			}
			return null;
		}

		static void Call(Component c, string methodName)
		{
			MethodInfo method = FindMethod(c.GetType(), methodName, null);
			if (method != null && method.GetParameters().Length == 0)
				Invoke(c, method, null);
		}

		internal static object Invoke(object target, MethodInfo method, object[] args)
		{
			try
			{
				if (args == null && method.GetParameters().Length == 1)
					args = new object[] { null };
				return method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
				return null;
			}
		}

		static void Report(Exception e)
		{
			exceptions.Add(e);
			Debug.LogException(e);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Coroutine only)
		{
			foreach (Coroutine co in coroutines.Where(c => c.owner == (object)owner && (only == null || c == (object)only)).ToList())
			{
				co.done = true;
				coroutines.Remove(co);
			}
		}

		static void StepCoroutines(bool atEndOfFrame)
		{
			foreach (Coroutine co in coroutines.ToList())
				if (!co.done && Ready(co, atEndOfFrame))
					Step(co);
		}

		static bool Ready(Coroutine co, bool atEndOfFrame)
		{
			switch (co.waitingFor)
			{
				case WaitForEndOfFrame _:
					return atEndOfFrame && Time.frameCount >= co.readyFrame;
				case WaitForSeconds wait:
					return !atEndOfFrame && Time.time >= wait.until;
				case Coroutine inner:
					return inner.done;
				case WWW www:
					return !atEndOfFrame && www.isDone;
				default:
					return !atEndOfFrame && Time.frameCount > co.yieldFrame;
			}
		}

		static void Step(Coroutine co)
		{
			while (!co.done)
			{
				IEnumerator current = co.stack.Peek();
				bool more;
				try
				{
					more = current.MoveNext();
				}
				catch (Exception e)
				{
					Report(e);
					Finish(co);
					return;
				}
				if (co.done)
					return;
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0)
					{
						Finish(co);
						return;
					}
					continue;
				}
				object yielded = current.Current;
				if (yielded is IEnumerator nested)
				{
					co.stack.Push(nested);
					continue;
				}
				if (yielded is WaitForSeconds wait)
					wait.until = Time.time + wait.seconds;
				co.waitingFor = yielded;
				co.yieldFrame = Time.frameCount;
				co.readyFrame = inFrame ? Time.frameCount : Time.frameCount + 1;
				return;
			}
		}

		static void Finish(Coroutine co)
		{
			co.done = true;
			coroutines.Remove(co);
		}
	}
}
