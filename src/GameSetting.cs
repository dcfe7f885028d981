/// <summary>
/// One shared instance whose tips supply the loading label's text.
/// </summary>
public class GameSetting
{
	private static GameSetting instance = new GameSetting();
	public string[] tips = { "Escape goes back to the last level.", "Prices are in gold and cash." };

	public static GameSetting GetInstance()
	{
		return instance;
	}
}
