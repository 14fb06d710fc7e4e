/*
 * Checks two behaviours of level 1: the prop's turn rate, and which object the istriiger.isVehicle
 * flag follows.
 */
using UnityEngine;
using Xunit;

public class PropAndTriggerTests
{
	[Fact]
	public void PropTurnsTenDegreesASecond()
	{
		Scene.Load(1);
		Engine.Run(50);
		// 50 frames of 0.02 s make 1 s, so 10 degrees, checked to 2 places.
		Assert.Equal(10, GameObject.Find("prop").transform.eulerAngles.y, 2);
	}

	[Fact]
	public void OnlyTheJeepInTheZoneCountsAsTheVehicle()
	{
		Scene.Load(1);
		Engine.Run(1);
		Transform jeep = GameObject.Find("jeep 1").transform;
		Transform soldier = Scene.Soldier(3);
		jeep.position = Levels.triggerZone;
		Engine.Run(1);
		Assert.True(istriiger.isVehicle);
		soldier.position = Levels.triggerZone;
		Engine.Run(1);
		// The soldier leaving must not clear the flag while the jeep is still inside.
		soldier.position = new Vector3(-50, 0, -50);
		Engine.Run(1);
		Assert.True(istriiger.isVehicle);
		jeep.position = new Vector3();
		Engine.Run(1);
		Assert.False(istriiger.isVehicle);
		// With the jeep gone, a soldier entering must not set it.
		soldier.position = Levels.triggerZone;
		Engine.Run(1);
		Assert.False(istriiger.isVehicle);
	}
}
