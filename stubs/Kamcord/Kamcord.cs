// Stands in for the Kamcord gameplay-recording plugin. Recording is not available here: IsEnabled answers false,
// and the game checks it before it records.
public static class Kamcord
{
	public enum MetadataType
	{
		CUSTOM_KEY
	}

	public static bool IsEnabled() { return false; }
	public static void StartRecording() { }
	public static void StopRecording() { }
	public static void Pause() { }
	public static void Resume() { }
	public static void SetVideoTitle(string title) { }
	public static void SetLevelAndScore(string level, double score) { }
	public static void SetDeveloperMetadata(MetadataType type, string key, string value) { }
	public static void ShowView() { }
	public static void ShowWatchView() { }
}
