// Stand-in for UnityEngine.Random.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random random = new System.Random();

		public static void InitState(int seed)
		{
			random = new System.Random(seed);
		}

		/// <summary>
		/// The upper bound is exclusive for whole numbers; a range given upside down runs from min down to max + 1.
		/// </summary>
		public static int Range(int min, int max)
		{
			if (max < min)
				return min - random.Next(0, min - max);
			return max == min ? min : random.Next(min, max);
		}

		/// <summary>
		/// Both bounds are inclusive for floats.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					var v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
					if (v.sqrMagnitude <= 1f)
						return v;
				}
			}
		}
	}
}
