/*
 * Checks the level-0 menu through the test engine. Each test loads the scene with Scene.Load,
 * which resets static state and captures console output, then taps fixed points on the 800 x 480
 * screen, runs frames and asserts on the logged lines, the loaded level and scene objects.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void PlayClicksAndLoadsTheBattle()
	{
		StringWriter output = Scene.Load(0);
		// The tap at (130, 230) must give one click sound and a switch to level 1 within a frame.
		Engine.Tap(130, 230);
		Engine.Run(1);
		Assert.Equal(1, Scene.Count(output, "sound click"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("jeep 1"));
	}

	[Fact]
	public void SecondButtonOpensTheDeveloperPageAndATapElsewhereDoesNothing()
	{
		StringWriter output = Scene.Load(0);
		Engine.Run(1);
		// Clearing drops the start-up lines, so the exact compare below sees only this tap's
		// output.
		output.GetStringBuilder().Clear();
		Engine.Tap(130, 300);
		Engine.Run(1);
		// Removing carriage returns keeps the expected text valid where the newline is CRLF.
		Assert.Equal("open https://play.google.com/store/apps/developer?id=Example+Studio\nsound click\n", output.ToString().Replace("\r", ""));
		output.GetStringBuilder().Clear();
		// A tap away from every button must log nothing and leave level 0 loaded.
		Engine.Tap(600, 400);
		Engine.Run(1);
		Assert.Equal("", output.ToString());
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void AdScreenStartsItsSessionAndLeadboltLoadsTheBattle()
	{
		StringWriter output = Scene.Load(0);
		Engine.Run(1);
		Assert.Equal(ScreenOrientation.AutoRotation, Screen.orientation);
		Assert.Equal(1, Scene.Count(output, "AppTracker loadModuleToCache inapp"));
		Assert.Equal(1, Scene.Count(output, "AppTracker startSession"));
		Engine.Tap(240, 150);
		Engine.Run(1);
		Assert.Equal(1, Scene.Count(output, "AppTracker loadModule inapp"));
		Assert.Equal(1, Application.loadedLevel);
	}
}
