// Plays the engine's part: builds each scene's objects and runs frames.
using System;
using UnityEngine;

public class Example
{
	/// <summary>
	/// Runs the loading scene into Game, prints its widgets, then presses Escape there and follows
	/// the second loading scene to Menu.
	/// </summary>
	private static void Main()
	{
		LoadingScenLogic.levelName = "Game";
		LoadingScenLogic loading = BuildLoadingScene();
		RunUntil("Game");
		Console.WriteLine("Game: bar " + loading.progressBar.sliderValue + ", " + loading.bg.spriteName + ", " + loading.label.text);
		PlayGameScene();
		// Loading a level clears every GameObject, so the Loading scene needs fresh widgets.
		BuildLoadingScene();
		RunUntil("Menu");
		Console.WriteLine("Escape: " + Application.loadedLevelName);
	}

	public static LoadingScenLogic BuildLoadingScene()
	{
		LoadingScenLogic logic = new GameObject().AddComponent<LoadingScenLogic>();
		logic.progressBar = new GameObject().AddComponent<UISlider>();
		logic.bg = new GameObject().AddComponent<UISprite>();
		logic.label = new GameObject().AddComponent<UILabel>();
		logic.loadingPoint = new UISprite[3];
		for (int i = 0; i < logic.loadingPoint.Length; i++)
		{
			logic.loadingPoint[i] = new GameObject().AddComponent<UISprite>();
		}
		return logic;
	}

	public static void PlayGameScene()
	{
		new GameObject().AddComponent<GameScenKeyEvent>();
		// Held from the next frame on, so GetKeyDown reports a press only if the previous frame
		// did not already hold Escape.
		Input.heldKeys.Add(KeyCode.Escape);
		RunUntil("Loading");
		Input.heldKeys.Clear();
	}

	public static void RunUntil(string level)
	{
		// Capped at 100 frames so a level that never loads cannot hang the caller.
		for (int i = 0; i < 100 && Application.loadedLevelName != level; i++)
		{
			Application.Frame();
		}
	}
}
