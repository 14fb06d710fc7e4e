// Does the engine's part of loading the game's two levels: each level is built in code from the
// game's own classes, with blank placeholders for art and named clips for sounds and animations.
using System;
using UnityEngine;

public static class Levels
{
	/// <summary>
	/// Where level 1's trigger zone stands; driving the jeep there sets istriiger.isVehicle.
	/// </summary>
	public static readonly Vector3 triggerZone = new Vector3(30, 0, 30);

	/// <summary>
	/// Level 0: the main menu and the ad screen on one object.
	/// </summary>
	public static void Menu()
	{
		GameObject menu = new GameObject("menu");
		menu.AddComponent<AudioSource>();
		Mainmenu mainmenu = menu.AddComponent<Mainmenu>();
		mainmenu.bg = new Texture();
		mainmenu.mainbg = new Texture();
		mainmenu.guiSkin = new GUISkin();
		mainmenu.guiSkin.customStyles = new GUIStyle[] { new GUIStyle(), new GUIStyle(), new GUIStyle() };
		mainmenu.click = new AudioClip { name = "click" };
		menu.AddComponent<leadsbool>();
	}

	/// <summary>
	/// Level 1: the jeep at the origin, soldiers 2 to 30 around it (the even ones within 60
	/// units, the odd ones beyond), a turning prop and a trigger zone.
	/// </summary>
	public static void Battle()
	{
		new GameObject("terrain").AddComponent<Terrain>();
		GameObject jeep = new GameObject("jeep 1");
		jeep.tag = "cube";
		jeep.AddComponent<SphereCollider>().radius = 1.5f;
		for (int n = 2; n <= 30; n++)
			Soldier(n, jeep.transform);
		new GameObject("prop").AddComponent<rotatte>();
		GameObject zone = new GameObject("trigger zone");
		zone.transform.position = triggerZone;
		SphereCollider trigger = zone.AddComponent<SphereCollider>();
		trigger.isTrigger = true;
		trigger.radius = 5;
		zone.AddComponent<istriiger>();
	}

	static void Soldier(int n, Transform jeep)
	{
		GameObject soldier = new GameObject("soldier " + n);
		double angle = n * 2 * Math.PI / 29;
		float distance = n % 2 == 0 ? 20 + n : 70 + n;
		soldier.transform.position = new Vector3(distance * (float)Math.Sin(angle), 0, distance * (float)Math.Cos(angle));
		soldier.transform.rotation = Quaternion.LookRotation(jeep.position - soldier.transform.position);
		Animation animation = soldier.AddComponent<Animation>();
		AnimationClip walk = Clip(animation, "walk"), attack = Clip(animation, "attack1"), idle = Clip(animation, "idle1");
		Clip(animation, "death");
		soldier.AddComponent<AudioSource>();
		soldier.AddComponent<Rigidbody>();
		soldier.AddComponent<SphereCollider>();
		PatrolBehavior patrol = soldier.AddComponent<PatrolBehavior>();
		ActivationCodeHitDown activation = soldier.AddComponent<ActivationCodeHitDown>();
		MarineTroopHitDownToRun marine = soldier.AddComponent<MarineTroopHitDownToRun>();
		marine.moveAnim = walk;
		marine.attackAnim = attack;
		marine.idleAnim = idle;
		marine.model = soldier.transform;
		marine.zombieForDist = soldier.transform;
		marine.playerForDist = jeep;
		marine.zombieFootStep = new AudioClip { name = "zombieFootStep" };
		marine.zombieAttack1 = new AudioClip { name = "zombieAttack1" };
		marine.zombieAttack2 = new AudioClip { name = "zombieAttack2" };
		marine.playerHit1 = new AudioClip { name = "playerHit1" };
		marine.playerHit2 = new AudioClip { name = "playerHit2" };
		dynamic status = soldier.AddComponent("status" + n);
		status.patrolBehaviour = patrol;
		status.marine = marine;
		status.activHit = activation;
		status.zombieAttack1 = new AudioClip { name = "death " + n };
	}

	static AnimationClip Clip(Animation animation, string name)
	{
		AnimationClip clip = new AnimationClip { name = name, length = 1 };
		animation.AddClip(clip, name);
		return clip;
	}
}
