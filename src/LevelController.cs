/*
 * Steps back one place in the order Menu, Game by setting Loading's target level and opening the
 * Loading scene.
 */
using UnityEngine;

public class LevelController
{
	private static LevelController instance = new LevelController();
	private string[] levels = { "Menu", "Game" };

	public static LevelController GetInstance()
	{
		return instance;
	}

	public void backLastLevel()
	{
		int index = System.Array.IndexOf(levels, Application.loadedLevelName);
		// Menu (index 0) and unlisted levels (-1) do nothing.
		if (index > 0)
		{
			LoadingScenLogic.levelName = levels[index - 1];
			Application.LoadLevel("Loading");
		}
	}
}
