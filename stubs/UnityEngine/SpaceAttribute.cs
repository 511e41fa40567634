// Stand-in for UnityEngine.SpaceAttribute: an inspector gap.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class SpaceAttribute : Attribute
	{
		public readonly float height;

		public SpaceAttribute(float height = 8f)
		{
			this.height = height;
		}
	}
}
