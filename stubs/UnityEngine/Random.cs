// Stands in for UnityEngine.Random: the engine's global random source (int Range excludes max, float Range includes it).
namespace UnityEngine
{
	public static class Random
	{
		static System.Random _rng = new System.Random();
		static int _seed;

		public static int seed
		{
			get { return _seed; }
			set { _seed = value; _rng = new System.Random(value); }
		}

		public static float value { get { return (float)(_rng.Next(0, 16777217) / 16777216.0); } }

		public static int Range(int min, int max) { return max > min ? _rng.Next(min, max) : min; }

		public static float Range(float min, float max) { return min + (max - min) * value; }

		public static Vector2 insideUnitCircle
		{
			get
			{
				double a = _rng.NextDouble() * 2.0 * System.Math.PI, r = System.Math.Sqrt(_rng.NextDouble());
				return new Vector2((float)(r * System.Math.Cos(a)), (float)(r * System.Math.Sin(a)));
			}
		}
	}
}
