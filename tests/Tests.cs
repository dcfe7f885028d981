/*
 * xUnit checks of the loading scene, the Escape path back a level and Resource arithmetic, driven
 * through Application.Frame. Engine state is static, so each test sets the target level or keys it
 * relies on before running frames.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Tests
{
	[Fact]
	public void LoadingSceneOpensTheLevelWhenTheBarIsFull()
	{
		LoadingScenLogic.levelName = "Game";
		LoadingScenLogic logic = Example.BuildLoadingScene();
		Application.Frame();
		Assert.False(logic.loadingPoint[0].gameObject.activeSelf);
		// Seven more frames put Time.time at 0.8: loadingPoint[0] is active, the bar is not yet
		// full and Game is not open.
		for (int i = 0; i < 7; i++)
		{
			Application.Frame();
		}
		Assert.True(logic.loadingPoint[0].gameObject.activeSelf);
		Assert.False(logic.loadingPoint[1].gameObject.activeSelf);
		Assert.True(logic.progressBar.sliderValue < 1);
		Assert.NotEqual("Game", Application.loadedLevelName);
		Example.RunUntil("Game");
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.Equal(1f, logic.progressBar.sliderValue);
		Assert.Contains(logic.bg.spriteName, new[] { "loading1", "loading2" });
		Assert.Contains(logic.label.text, GameSetting.GetInstance().tips);
	}

	[Fact]
	public void EscapeGoesBackToTheLastLevel()
	{
		// Escape is already held during the Game load frame, so the first PlayGameScene sees no
		// new press and Game stays loaded.
		Input.heldKeys.Add(KeyCode.Escape);
		Application.LoadLevel("Game");
		Application.Frame();
		Example.PlayGameScene();
		Assert.Equal("Game", Application.loadedLevelName);
		// Copies the cleared key set into lastKeys so the next Escape counts as a new press.
		Application.Frame();
		Example.PlayGameScene();
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("Menu", LoadingScenLogic.levelName);
		Application.LoadLevel("Menu");
		Application.Frame();
		Example.PlayGameScene();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ResourceChecksCashFirst()
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Assert.True(Resource.IsLess(new Resource(1, 1), new Resource(5, 5)));
		Assert.Equal("Cash is not enough" + Environment.NewLine, output.ToString());
		Assert.True(Resource.IsLess(new Resource(1, 9), new Resource(5, 5)));
		Assert.False(Resource.IsLess(new Resource(-1, 9), new Resource(0, 5)));
		Assert.False(Resource.IsLess(new Resource(5, 5), new Resource(5, 5)));
		Assert.True(new Resource(3, 1) + new Resource(5, 2) - new Resource(1, 2) == new Resource(7, 1));
		// Expects the 3.5 from 7 × 0.5 to come out as 3.
		Assert.True(new Resource(7, 4) * 0.5 == new Resource(3, 2));
	}
}
