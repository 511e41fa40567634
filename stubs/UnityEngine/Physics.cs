// Stand-in for UnityEngine.Physics: tests the positions of active colliders.
using System.Linq;

namespace UnityEngine
{
	public static class Physics
	{
		/// <summary>
		/// Every collider counts as a sphere here, while Unity tests the real collider shapes.
		/// </summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = -1)
		{
			return PlayerLoop.SceneObjects().Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
				.SelectMany(g => g.components).OfType<Collider>()
				.Where(c => c.enabled && Vector3.Distance(c.transform.position, position) <= radius + c.radius).ToArray();
		}
	}
}
