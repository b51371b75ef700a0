// Stands in for UnityEngine.Time: game time that the engine loop advances by a fixed step each frame
// (EngineHost.FrameStep), scaled by timeScale where Unity scales it.
namespace UnityEngine
{
	public static class Time
	{
		static float _TimeScale = 1f;

		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }

		public static float unscaledDeltaTime { get; internal set; }

		public static float realtimeSinceStartup { get; internal set; }

		public static int frameCount { get; internal set; }

		public static float timeScale {
			get { return _TimeScale; }
			set { _TimeScale = value < 0f ? 0f : value; }
		}

		internal static void Advance(float step)
		{
			frameCount++;
			unscaledDeltaTime = step;
			realtimeSinceStartup += step;
			deltaTime = step * _TimeScale;
			time += deltaTime;
		}

		internal static void Clear()
		{
			time = deltaTime = unscaledDeltaTime = realtimeSinceStartup = 0f;
			frameCount = 0;
			_TimeScale = 1f;
		}
	}
}
