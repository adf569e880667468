/// <summary>
/// Passes a design event name on to GameAnalytics.
/// </summary>
public static class GA_Manager {
	public static void LogDesignEvent (string eventName) {
		GameAnalytics.NewDesignEvent (eventName);
	}
}
