// Stand-in for UnityEngine.LayerMask, with the project's layer names.
using System;

namespace UnityEngine
{
	public struct LayerMask
	{
		/// <summary>
		/// Only layers 0 to 9 can have names here, while Unity has 32.
		/// </summary>
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Gear", "Missile" };

		public int value;

		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }

		public static int NameToLayer(string layerName)
		{
			return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(names, layerName);
		}
	}
}
