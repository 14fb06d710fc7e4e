/*
 * Runs level 1 through the test helper Scene and drives it frame by frame with Engine.Run, where
 * each frame is 0.02 s at the default time scale. The tests raise the MSPFps.isdieN flags through
 * reflection, as the "shoot" command does. They then check the soldier's score, its disabled
 * scripts, the death clip and sound, its removal after 150 frames, the ignored repeat signal and
 * the muzzle flag cleared by status2 and status3.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class DeathTests
{
	static void Signal(int n)
	{
		typeof(MSPFps).GetField("isdie" + n).SetValue(null, true);
	}

	[Fact]
	public void EverySoldierDiesScoresAndIsRemovedAfterThreeSeconds()
	{
		StringWriter output = Scene.Load(1);
		// One frame first, so every behaviour has had its Start before any signal is seen.
		Engine.Run(1);
		for (int n = 2; n <= 30; n++)
			Signal(n);
		Engine.Run(1);
		Assert.Equal(29, GamePlay.score);
		for (int n = 2; n <= 30; n++)
		{
			GameObject soldier = GameObject.Find("soldier " + n);
			Assert.False((bool)typeof(MSPFps).GetField("isdie" + n).GetValue(null));
			Assert.True(soldier.animation.IsPlaying("death"));
			Assert.False(soldier.animation.IsPlaying("walk"));
			Assert.False(soldier.GetComponent<MarineTroopHitDownToRun>().enabled);
			Assert.False(soldier.GetComponent<PatrolBehavior>().enabled);
			Assert.False(soldier.GetComponent<ActivationCodeHitDown>().enabled);
			Assert.Equal(2, Scene.Count(output, "sound death " + n));
		}
		Vector3 where = Scene.Soldier(2).position;
		Engine.Run(100);
		Assert.Equal(where, Scene.Soldier(2).position);
		for (int n = 2; n <= 30; n++)
			Assert.False(Scene.Soldier(n).animation.IsPlaying("death"));
		// The 100 and 49 frames are 2.98 s after the death frame, so the soldier must still be
		// there; the next frame reaches 3.00 s.
		Engine.Run(49);
		Assert.Equal(0, status2.counter);
		Engine.Run(1);
		for (int n = 2; n <= 30; n++)
			Assert.Null(GameObject.Find("soldier " + n));
		Assert.Equal(1, status2.counter);
		Assert.Equal(1, status3.counter);
		Assert.Equal(1, status4.counter);
		Assert.True(status2.ischeck);
		Assert.True(status3.ischeck3);
		Assert.Equal(29, GamePlay.score);
	}

	[Fact]
	public void SecondSignalWithinTwoSecondsScoresNothing()
	{
		StringWriter output = Scene.Load(1);
		Engine.Run(1);
		Signal(5);
		Engine.Run(1);
		// The repeat signal falls 51 frames (1.02 s) after the death and scores nothing. The third
		// falls 102 frames (2.04 s) after it and scores. 48 more frames make 150, the 3 s removal.
		Engine.Run(50);
		Signal(5);
		Engine.Run(1);
		Assert.Equal(1, GamePlay.score);
		Assert.Equal(2, Scene.Count(output, "sound death 5"));
		Engine.Run(50);
		Signal(5);
		Engine.Run(1);
		Assert.Equal(2, GamePlay.score);
		Engine.Run(48);
		Assert.Null(GameObject.Find("soldier 5"));
	}

	[Fact]
	public void Status2AndStatus3EachClearTheMuzzleFlagAfterPointNineSeconds()
	{
		foreach (int other in new int[] { 3, 2 })
		{
			Scene.Load(1);
			// Removing the other soldier leaves one of status2 and status3 to clear the flag, so
			// each is checked alone.
			Object.Destroy(GameObject.Find("soldier " + other));
			Engine.Run(1);
			MarineTroopHitDownToRun.ismuzzle = true;
			// 45 frames are 0.90 s: the flag must survive them and clear on the 46th.
			Engine.Run(45);
			Assert.True(MarineTroopHitDownToRun.ismuzzle);
			Engine.Run(1);
			Assert.False(MarineTroopHitDownToRun.ismuzzle);
		}
	}
}
