// Stand-in for UnityEngine.Collider: a point at its transform, with an optional radius.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public float radius { get; set; }
	}
}
