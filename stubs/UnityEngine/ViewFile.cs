// Part of the engine stand-in: builds objects from a plain view file (the stand-in for a Unity prefab or scene),
// fills every serialized reference field left unset with a blank object of its type, and clones objects for
// Instantiate. Not a Unity API.
//
// A view file has one object a line; two more spaces of indentation make a child of the line above:
//   Name: ComponentType OtherComponentType arrayField=3 valueField=Text inactive
// field=N gives an array field its length; for a field of text, number or enum type it sets the value;
// field=@Name points a reference field at the object of that name in the view, field=null leaves it unset.
// A field left unset is bound to a child named after it when there is one, else gets a new blank child
// (array elements are named field0, field1, ...). Lines starting with # are comments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class ViewFile
	{
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		public static GameObject Build(string text)
		{
			return Build(text, false);
		}

		internal static GameObject Build(string text, bool asset)
		{
			bool wasAsset = PlayerLoop.buildingAsset, wasDeferred = PlayerLoop.deferAwake;
			PlayerLoop.buildingAsset = asset;
			PlayerLoop.deferAwake = true;
			var lengths = new Dictionary<GameObject, Dictionary<string, int>>();
			var references = new List<KeyValuePair<GameObject, string[]>>();
			var stack = new List<KeyValuePair<int, GameObject>>();
			GameObject root = null;
			try
			{
				foreach (string raw in text.Split('\n'))
				{
					string line = raw.TrimEnd('\r');
					if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
						continue;
					int indent = line.Length - line.TrimStart(' ').Length;
					string[] parts = line.Trim().Split(new[] { ':' }, 2);
					var go = new GameObject(parts[0].Trim());
					stack.RemoveAll(p => p.Key >= indent);
					if (stack.Count > 0)
						go.transform.SetParent(stack[stack.Count - 1].Value.transform, false);
					else
						root = go;
					stack.Add(new KeyValuePair<int, GameObject>(indent, go));
					lengths[go] = new Dictionary<string, int>();
					string[] tokens = parts.Length > 1 ? parts[1].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
					foreach (string token in tokens)
					{
						if (token == "inactive")
							go.active = false;
						else if (token.Contains("=@"))
							references.Add(new KeyValuePair<GameObject, string[]>(go, token.Split(new[] { "=@" }, StringSplitOptions.None)));
						else if (token.Contains("="))
							SetValue(go, token.Split('=')[0], token.Split('=')[1], lengths[go]);
						else
							go.AddComponent(ResolveType(token));
					}
				}
				foreach (var reference in references)
					SetReference(reference.Key, reference.Value[0], root.transform.Hierarchy().First(t => t.gameObject.name == reference.Value[1]).gameObject);
				var filled = new HashSet<Component>();
				foreach (GameObject go in lengths.Keys.ToList())
					foreach (Component c in go.components.ToList())
						Fill(c, lengths, new HashSet<Type>(), filled);
			}
			finally
			{
				PlayerLoop.buildingAsset = wasAsset;
				PlayerLoop.deferAwake = wasDeferred;
			}
			if (!asset && root.activeInHierarchy)
				PlayerLoop.Activate(root);
			return root;
		}

		static void SetValue(GameObject go, string name, string value, Dictionary<string, int> lengths)
		{
			foreach (Component c in go.components)
				foreach (FieldInfo field in SerializedFields(c.GetType()))
					if (field.Name == name && !field.FieldType.IsArray && !typeof(Object).IsAssignableFrom(field.FieldType))
					{
						Type type = field.FieldType;
						field.SetValue(c, type.IsEnum ? Enum.Parse(type, value) : Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture));
						return;
					}
			lengths[name] = value == "null" ? -1 : int.Parse(value);
		}

		static void SetReference(GameObject go, string name, GameObject target)
		{
			foreach (Component c in go.components)
				foreach (FieldInfo field in SerializedFields(c.GetType()))
					if (field.Name == name)
						field.SetValue(c, field.FieldType == typeof(GameObject) ? (object)target : target.GetComponent(field.FieldType));
		}

		static void Fill(Component component, Dictionary<GameObject, Dictionary<string, int>> allLengths, HashSet<Type> chain, HashSet<Component> filled)
		{
			if (!filled.Add(component))
				return;
			if (!allLengths.TryGetValue(component.gameObject, out Dictionary<string, int> lengths))
				lengths = new Dictionary<string, int>();
			chain = new HashSet<Type>(chain) { component.GetType() };
			foreach (FieldInfo field in SerializedFields(component.GetType()))
			{
				Type type = field.FieldType;
				object value = field.GetValue(component);
				if (typeof(Object).IsAssignableFrom(type))
				{
					// In Unity an unassigned serialized reference reads as null, but here a null
					// Object field gets a blank object or child unless the view set it to null, so
					// code under test seldom meets a missing reference.
					if (ReferenceEquals(value, null) && !(lengths.TryGetValue(field.Name, out int unset) && unset < 0))
						field.SetValue(component, Blank(type, component.transform, field.Name, allLengths, chain, filled));
				}
				else if (type.IsArray && typeof(Object).IsAssignableFrom(type.GetElementType()))
				{
					var array = (Array)value;
					int length = lengths.TryGetValue(field.Name, out int n) ? n : array == null ? 0 : array.Length;
					var result = Array.CreateInstance(type.GetElementType(), length);
					for (int i = 0; i < length; i++)
					{
						object element = array != null && i < array.Length ? array.GetValue(i) : null;
						result.SetValue(element ?? Blank(type.GetElementType(), component.transform, field.Name + i, allLengths, chain, filled), i);
					}
					field.SetValue(component, result);
				}
				else if (value == null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
					field.SetValue(component, Activator.CreateInstance(type));
			}
		}

		static object Blank(Type type, Transform parent, string name, Dictionary<GameObject, Dictionary<string, int>> allLengths, HashSet<Type> chain, HashSet<Component> filled)
		{
			Transform existing = parent.children.FirstOrDefault(c => c.gameObject.name == name);
			if (type == typeof(GameObject) || type == typeof(Transform))
			{
				Transform t = existing ?? Child(parent, name);
				return type == typeof(Transform) ? (object)t : t.gameObject;
			}
			if (typeof(Component).IsAssignableFrom(type))
			{
				Component c = existing == null ? null : existing.gameObject.GetComponent(type);
				if (c == null)
				{
					if (type.IsAbstract || (existing == null && chain.Contains(type)))
						return null;
					c = (existing ?? Child(parent, name)).gameObject.AddComponent(type);
				}
				Fill(c, allLengths, chain, filled);
				return c;
			}
			if (type.IsAbstract)
				return null;
			var blank = (Object)Activator.CreateInstance(type, true);
			blank.name = name;
			return blank;
		}

		static Transform Child(Transform parent, string name)
		{
			var go = new GameObject(name);
			go.transform.SetParent(parent, false);
			return go.transform;
		}

		static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			// Fields are taken whatever their type, so Clone still copies a public field of a type
			// Unity does not serialize, such as a Dictionary, where Unity would leave the clone
			// its own initial value.
			for (Type t = type; t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)))
						yield return f;
		}

		static Type ResolveType(string name)
		{
			if (!types.TryGetValue(name, out Type found))
			{
				var candidates = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a =>
				{
					try { return a.GetTypes(); }
					catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
				}).Where(t => typeof(Component).IsAssignableFrom(t)).ToList();
				found = candidates.FirstOrDefault(t => t.FullName == name) ?? candidates.FirstOrDefault(t => t.Name == name);
				if (found == null)
					throw new ArgumentException("No component type named " + name);
				types[name] = found;
			}
			return found;
		}

		internal static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			bool wasDeferred = PlayerLoop.deferAwake, wasAsset = PlayerLoop.buildingAsset;
			PlayerLoop.deferAwake = true;
			PlayerLoop.buildingAsset = false;
			GameObject copy;
			try
			{
				copy = CloneObject(original, null, map);
				copy.transform.localPosition = original.transform.position;
				copy.transform.localRotation = original.transform.rotation;
				copy.transform.localScale = original.transform.lossyScale;
				foreach (var pair in map.ToList())
					if (pair.Key is Component from && !(from is Transform))
						foreach (FieldInfo field in SerializedFields(from.GetType()))
							field.SetValue(pair.Value, Map(field.GetValue(from), map));
			}
			finally
			{
				PlayerLoop.deferAwake = wasDeferred;
				PlayerLoop.buildingAsset = wasAsset;
			}
			if (copy.activeInHierarchy)
				PlayerLoop.Activate(copy);
			return copy;
		}

		static GameObject CloneObject(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			// The copy keeps the original's name, while Unity's Instantiate appends "(Clone)" to
			// it.
			var copy = new GameObject(original.name) { tag = original.tag, layer = original.layer };
			copy.active = original.active;
			map[original] = copy;
			map[original.transform] = copy.transform;
			if (parent != null)
				copy.transform.SetParent(parent, false);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components)
			{
				if (c is Transform)
					continue;
				var clone = (Component)Activator.CreateInstance(c.GetType(), true);
				clone.gameObject = copy;
				if (c is Behaviour b)
					((Behaviour)clone)._enabled = b._enabled;
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in original.transform.children.ToList())
				CloneObject(child.gameObject, copy.transform, map);
			return copy;
		}

		static object Map(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o)
				return map.TryGetValue(o, out Object mapped) ? mapped : o;
			if (value is Array array)
			{
				var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
					copy.SetValue(Map(array.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				var copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					copy.Add(Map(item, map));
				return copy;
			}
			// Values that are not Objects, arrays or generic lists are returned as they are, so a
			// field holding an instance of a [Serializable] class is shared with the original,
			// while Unity's Instantiate gives the clone its own copy.
			return value;
		}
	}
}
