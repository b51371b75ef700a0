// Stands in for UnityEngine.Random: the engine's global random source (int Range excludes max, float Range includes it).
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random _Rng = new System.Random();

		// In [0, 1], both ends included.
		public static float value { get { return (float)(_Rng.Next(0, 16777217) / 16777216.0); } }

		public static int Range(int min, int max) { return max > min ? _Rng.Next(min, max) : min; }

		public static float Range(float min, float max) { return min + (max - min) * value; }
	}
}
