/// <summary>
/// The game-wide state that the menu and the gameplay share.
/// </summary>
public class Constants {
	public static int		Bullet_Fired;
	public static bool		IsLevelSelected;
	public static bool		isComingFromGameplay;
	public static int		CURRENT_EPISODE = 1;
	public static bool		StoreFromMenu;
	public static string	EventFlowString;
	public static string	EventFlowString2;
	public static bool		PlayPressed;
	public static int		Selected_Level = 1;

	/// <summary>
	/// Sends EventFlowString to analytics.
	/// </summary>
	public static void ReportEventFlowString ()
	{
		GAManager.Instance.LogDesignEvent (EventFlowString);
	}
}
