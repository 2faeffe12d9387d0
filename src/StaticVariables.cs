/// <summary>
/// Static scene-navigation state plus one PlayerPrefs key name.
/// </summary>
public class StaticVariables {

	public static string sv_LoadScene;
	public static bool sv_goToLvl, sv_goToMenu;
	public static string prefs_Lvls = "prefs_Lvls";
}
