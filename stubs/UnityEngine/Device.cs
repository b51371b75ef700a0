// Stands in for the device calls: Handheld (full-screen movies), the Android Java bridge (AndroidJavaClass,
// AndroidJavaObject, AndroidJNI) and TouchScreenKeyboard. There is no device: a movie is not played, the
// keyboard is never shown, Java calls do nothing and a Java object asked for is a blank AndroidJavaObject.
using System;

namespace UnityEngine
{
	public enum FullScreenMovieControlMode { Full = 0, Minimal = 1, CancelOnInput = 2, Hidden = 3 }

	public static class Handheld
	{
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) { return false; }
	}

	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) { }

		public void Call(string methodName, params object[] args) { }

		public T GetStatic<T>(string fieldName)
		{
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject("java.lang.Object");
			return default(T);
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public static class AndroidJNI
	{
		public static int AttachCurrentThread() { return 0; }
	}

	public sealed class TouchScreenKeyboard
	{
		public static bool visible { get { return false; } }
	}
}
