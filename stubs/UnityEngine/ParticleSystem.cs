// Stand-in for UnityEngine.ParticleSystem: keeps the particles it was given; no renderer.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public struct Particle
		{
			public Vector3 position;
			public Color color;
			public float size;
		}

		public Particle[] particles { get; private set; } = new Particle[0];

		public void SetParticles(Particle[] particles, int size)
		{
			this.particles = new Particle[size];
			System.Array.Copy(particles, this.particles, size);
		}
	}
}
