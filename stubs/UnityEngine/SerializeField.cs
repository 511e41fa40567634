// Stand-in for UnityEngine.SerializeField: marks a private field that a scene or prefab sets.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
