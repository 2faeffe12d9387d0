/// <summary>
/// Two static key strings, each holding the same text as its field's name.
/// </summary>
public class GlobalVariables {

	public static string sTotalCoinsAvaliable = "sTotalCoinsAvaliable";
	public static string sTrainsUnlockedString = "sTrainsUnlockedString";
}
