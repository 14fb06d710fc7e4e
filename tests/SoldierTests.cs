/*
 * Drives the level-1 soldiers toward the origin, where ToJeep measures their distance. Tests find
 * soldiers by name, move or read them, run frames of 0.02 s, and check position, animation,
 * rigidbody constraints, the shared statics GamePlay.playerHealth and
 * MarineTroopHitDownToRun.isEnemyHitDown, and sound lines in the captured output.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SoldierTests
{
	static float ToJeep(Transform soldier)
	{
		return Vector3.Distance(soldier.position, new Vector3());
	}

	[Fact]
	public void NearSoldierClosesInThenHealthFalls()
	{
		StringWriter output = Scene.Load(1);
		Transform soldier = Scene.Soldier(2);
		Engine.Run(1);
		float before = ToJeep(soldier);
		Engine.Run(1);
		// One frame brings the soldier 0.1 closer, that is 5 units a second at 0.02 s a frame.
		Assert.Equal(before - 0.1f, ToJeep(soldier), 3);
		Assert.Equal(0, soldier.position.y);
		Assert.True(soldier.animation.IsPlaying("walk"));
		// 200 frames give up to 20 units of travel at that speed before the attack checks.
		Engine.Run(200);
		Assert.True(ToJeep(soldier) <= 5);
		Assert.True(soldier.animation.IsPlaying("attack1"));
		Assert.True(GamePlay.playerHealth < 100);
		Assert.True(Scene.Count(output, "sound zombieFootStep") > 0);
	}

	[Fact]
	public void SoldierBeyondActivationDistanceStaysFrozen()
	{
		Scene.Load(1);
		Transform soldier = Scene.Soldier(3);
		Vector3 start = soldier.position;
		Engine.Run(100);
		// Soldier 3 starts more than 60 units out, so it must not move and its rigidbody stays
		// fully frozen.
		Assert.True(ToJeep(soldier) > 60);
		Assert.Equal(start, soldier.position);
		Assert.Equal(RigidbodyConstraints.FreezeAll, soldier.rigidbody.constraints);
	}

	[Fact]
	public void FirstContactFreezesTwoSecondsAndTheAttackSoundWaitsTwoSeconds()
	{
		StringWriter output = Scene.Load(1);
		Transform soldier = Scene.Soldier(2);
		// At 3 units the soldier makes contact on the first frame, yet health is still 100 after
		// it.
		soldier.position = new Vector3(0, 0, 3);
		Engine.Run(1);
		Assert.True(MarineTroopHitDownToRun.isEnemyHitDown);
		Assert.Equal(100, GamePlay.playerHealth);
		// The attack sound plays until delaySound closes its gate, then not again for 2 s.
		Engine.Run(4);
		int sounds = Scene.Count(output, "sound zombieAttack1");
		Assert.True(sounds > 0);
		// Frames 6 to 100 lie inside the 2 s gate of 100 frames, so no new attack sound may
		// appear.
		Engine.Run(95);
		Assert.Equal(sounds, Scene.Count(output, "sound zombieAttack1"));
		Assert.True(MarineTroopHitDownToRun.isEnemyHitDown);
		// 99 attacking frames of 0.02 s at 0.5 points a second.
		Assert.Equal(100 - 99 * 0.02f * 0.5f, GamePlay.playerHealth, 3);
		Assert.Equal(new Vector3(0, 0, 3), soldier.position);
		// Frame 101, past 2 s, must end the freeze.
		Engine.Run(1);
		Assert.False(MarineTroopHitDownToRun.isEnemyHitDown);
		Engine.Run(3);
		Assert.True(Scene.Count(output, "sound zombieAttack1") > sounds);
		// The hit ray queues SoliderHitPlayer on one attacking frame in five.
		Engine.Run(60);
		Assert.True(Scene.Count(output, "invoke called") > 0);
	}

	[Fact]
	public void PauseStopsTime()
	{
		Scene.Load(1);
		Engine.Run(10);
		Transform soldier = Scene.Soldier(2);
		Vector3 before = soldier.position;
		GamePlay.isPause = true;
		Engine.Run(50);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(before, soldier.position);
		// Only the 10 frames before the pause count: 10 x 0.02 s x 10 degrees a second gives 2
		// degrees.
		Assert.Equal(2, GameObject.Find("prop").transform.eulerAngles.y, 3);
	}
}
