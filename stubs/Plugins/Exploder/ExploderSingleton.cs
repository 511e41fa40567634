// Stand-in for the Exploder plug-in's ExploderSingleton: the scene's exploder, set when it wakes.
using UnityEngine;

namespace Exploder.Utils
{
	public class ExploderSingleton : MonoBehaviour
	{
		public static ExploderObject ExploderInstance;

		void Awake()
		{
			ExploderInstance = GetComponent<ExploderObject>();
		}
	}
}
