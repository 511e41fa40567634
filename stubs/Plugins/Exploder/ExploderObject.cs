// Stand-in for the Exploder plug-in's ExploderObject: Explode breaks the active objects tagged "Exploder" within
// Radius of it. Nothing is drawn, so a broken object is simply deactivated; then the callback hears it finished.
using UnityEngine;

namespace Exploder
{
	public class ExploderObject : MonoBehaviour
	{
		public enum ExplosionState
		{
			ExplosionStarted,
			ExplosionFinished,
		}

		public delegate void OnExplosion(float timeMS, ExplosionState state);

		public class SFXOption
		{
			public AudioClip ExplosionSoundClip;
		}

		public float Radius = 10f;
		public SFXOption SFXOptions = new SFXOption();

		public void Explode(OnExplosion callback)
		{
			foreach (GameObject target in GameObject.FindGameObjectsWithTag("Exploder"))
				if (Vector3.Distance(target.transform.position, transform.position) <= Radius)
					target.SetActive(false);
			callback(0f, ExplosionState.ExplosionFinished);
		}
	}
}
