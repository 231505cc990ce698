// The two levels as the editor's scenes would hold them: every object and field the scripts read.
// The player stands at (0, 1, 0) and looks along +z; the targets stand in a row at z = 20.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds the scene objects for a level and wires them into the fields of the menu and game
/// scripts; Build picks the layout and the private helpers create objects, components, clips and
/// pictures.
/// </summary>
public static class Levels
{
	// Tag, x of the target in the row, and the death clips its animation holds.
	static readonly (string tag, float x, string[] deaths)[] targets =
	{
		("StaticEnemyRifle", 0, new[] { "Daying_on_back", "Daying_on_belt" }),
		("PatrolEnemy", 5, new[] { "Daying_on_back", "Daying_on_belt" }),
		("StaticEnemyGun", 10, new[] { "MG_Die_on_back", "MG_Die_on_belt" }),
		("SniperLyingEnemy", 15, new[] { "Daying_lying" }),
		("SniperEnemy", 20, new string[0]),
		("ParachuteEnemy", 25, new[] { "Daying_on_back", "Daying_squat" }),
		("Metal", 30, new string[0]),
		("TankBody", 35, new string[0]),
		("Concrete", 40, new string[0]),
		("Building", 45, new string[0]),
		("Dirt", 50, new string[0]),
		("Health", 55, new string[0]),
	};

	public static void Build(int level)
	{
		// Only level 0 gives the menu; every other number, negative ones included, builds the same
		// game level.
		if (level == 0)
			BuildMenu();
		else
			BuildGame();
	}

	static void BuildMenu()
	{
		var menu = Add<HeliInstantiateMenu>(Obj("HeliMenu", 0, 0, 0));
		menu.Player = Obj("Player", 0, 0, 0, tag: "Player");
		// Fourteen spawn points spaced 10 apart along x from -65 (i = 0) to 65 (i = 13), all at
		// height 30 and z = 60.
		menu.HeliSpawn = Enumerable.Range(0, 14).Select(i => Obj("HeliSpawn" + i, i * 10 - 65, 30, 60)).ToArray();
		// Five helicopters, Heli1 to Heli5, at x = -20, -10, 0, 10, 20; they start inactive, and
		// each gets its own AudioSource in the loop below.
		menu.wayPoint1 = Enumerable.Range(1, 5).Select(i => Obj("Heli" + i, i * 10 - 30, 30, 0, active: false)).ToArray();
		foreach (var heli in menu.wayPoint1)
			Add<AudioSource>(heli);
		Add<TestAdShow>(Obj("Ads", 0, 0, 0));
	}

	static void BuildGame()
	{
		var camera = Obj("Main Camera", 0, 1, 0, tag: "MainCamera");
		Add<Camera>(camera);
		Add<AudioSource>(camera);
		var body = Obj("Player", 0, 1, 0, tag: "Player");
		// PlayerProperties and PlayerFire1 sit on the camera, while the separate Player body
		// carries the CharacterController and FirstPersonControl that the fire script is handed.
		var properties = Add<PlayerProperties>(camera);
		properties.GunTT = Clips(Obj("GunTT", 0, 1, 0), ("TTFire", 0.3f), ("TTReload", 1.5f));
		// The machine gun starts inactive, so the pistol's clips are the ones available at first;
		// clip lengths are in seconds.
		properties.GunMachine = Clips(Obj("GunMachine", 0, 1, 0, active: false), ("Fire", 0.1f), ("Reload", 2f));
		properties.RL = Obj("RL", 0, 1, 0, active: false);
		var fire = Add<PlayerFire1>(camera);
		fire.SPlayerProperties = properties;
		fire.Player = camera.transform;
		fire.character = Add<CharacterController>(body);
		fire.fpcScript = Add<FirstPersonControl>(body);
		fire.radarScript = Add<RadarSystem>(Obj("Radar", 0, 0, 0));
		fire.JoystickBG = Obj("JoystickBG", 0, 0, 0);
		fire.JoystickGameObj = Obj("Joystick", 0, 0, 0);
		fire.touchPad = Obj("TouchPad", 0, 0, 0);
		fire.guiSkin = new GUISkin
		{
			customStyles = new[] { "Resume", "Restart", "Menu", "Title", "Ammo", "HudButton" }.Select(n => new GUIStyle { name = n }).ToArray()
		};
		fire.snipper = Picture("snipper");
		fire.missioncompleted = Picture("missioncompleted");
		fire.saveyourhostage = Picture("saveyourhostage");
		fire.blastpicture = Picture("blastpicture");
		fire.bloodTex = Picture("bloodTex");
		fire.enemyDie1 = new AudioClip { name = "enemyDie1", length = 1.5f };
		fire.enemyDie2 = new AudioClip { name = "enemyDie2", length = 1.5f };

		// These markers are placed far off the target row, at x = -100, -200 and 200, so they are
		// away from the row at z = 20.
		fire.missioncompletedcube = Obj("missioncompletedcube", -100, 1, 0).transform;
		fire.savehostagecube = Obj("savehostagecube", -200, 1, 0).transform;
		fire.Point = Obj("Point", 200, 1, 40).transform;
		fire.Heli_1 = Obj("Heli_1", 200, 1, 100, radius: 3);
		fire.Heli_2 = Obj("Heli_2", 300, 1, 130, radius: 3);
		foreach (var (tag, x, deaths) in targets)
		{
			// Each target's tag equals its name, and its radius-1 sphere collider lets it be hit.
			var target = Obj(tag, x, 1, 20, tag: tag, radius: 1);
			Add<Rigidbody>(target);
			// Every death clip lasts 2 s; targets with no death clips still get an Animation
			// component, just with no clips in it.
			Clips(target, deaths.Select(d => (d, 2f)).ToArray());
		}
		// The factory stands at x = 60, just past the last target at x = 55, with a larger
		// radius-3 collider.
		fire.Factory = Obj("Factory", 60, 1, 20, radius: 3);
		// The wreck objects start inactive at the factory and farther along the row, at x = 80 to
		// 115 in steps of 5.
		fire.Destroy_Factory = Obj("Destroy_Factory", 60, 1, 20, active: false);
		fire.largefireins = Obj("largefireins", 60, 1, 20, active: false);
		fire.destroyed_mrap_cougar4x4_veh = Obj("destroyed_mrap_cougar4x4_veh", 80, 1, 20, active: false);
		fire.destroyed_mrap_cougar4x4_veh1 = Obj("destroyed_mrap_cougar4x4_veh1", 85, 1, 20, active: false);
		fire.destroyed_3ds_file = Obj("destroyed_3ds_file", 90, 1, 20, active: false);
		fire.destroyed_3ds_file1 = Obj("destroyed_3ds_file1", 95, 1, 20, active: false);
		fire.destroyed_f16a = Obj("destroyed_f16a", 100, 1, 20, active: false);
		fire.destroyed_f16b = Obj("destroyed_f16b", 105, 1, 20, active: false);
		fire.destroyed_f16c = Obj("destroyed_f16c", 110, 1, 20, active: false);
		fire.destroyed_f16d = Obj("destroyed_f16d", 115, 1, 20, active: false);

		// Rocket and RL rocket start one unit ahead of the player's (0, 1, 0), each with a
		// Rigidbody.
		fire.rocket = Obj("Rocket", 0, 1, 1);
		Add<Rigidbody>(fire.rocket);
		fire.rlRocket = Obj("RLRocket", 0, 1, 1);
		Add<Rigidbody>(fire.rlRocket);
		fire.prefebRLPartical = Obj("RLParticle", 0, 1, 1, active: false);
		fire.metalEffect = Prefab("metalEffect");
		fire.concreteEffect = Prefab("concreteEffect");
		fire.dirtEffect = Prefab("dirtEffect");
		fire.bloodEffect = Prefab("bloodEffect");
		fire.carExplosion = Prefab("carExplosion");
		fire.HeliExplosion = Prefab("HeliExplosion");
		fire.factoryExplosion = Prefab("factoryExplosion");
		fire.enemyRegdollPrefab = Prefab("enemyRegdoll");
		fire.prefabBuildingFire = Prefab("BuildingFire");
		fire.prefabBuildingSmoke = Prefab("BuildingSmoke");
		fire.Blast = Prefab("Blast");
		fire.Truck1 = Prefab("Truck1");
		fire.Truck2 = Prefab("Truck2");
		fire.Truck3 = Prefab("Truck3");
		fire.Blastaa = Prefab("Blastaa");
		fire.Blastabb = Prefab("Blastabb");
		fire.Blastabcc = Prefab("Blastabcc");
		fire.BlastPos = Obj("BlastPos", 30, 0, 60).transform;
		fire.TruckPos1 = Obj("TruckPos1", 40, 0, 60).transform;
		fire.TruckPos2 = Obj("TruckPos2", 50, 0, 60).transform;
		fire.TruckPos3 = Obj("TruckPos3", 60, 0, 60).transform;
		fire.BlastPosa = Obj("BlastPosa", 30, 0, 80).transform;
		fire.BlastPosab = Obj("BlastPosab", 40, 0, 80).transform;
		fire.BlastPosabc = Obj("BlastPosabc", 50, 0, 80).transform;
	}

	static GameObject Obj(string name, float x, float y, float z, bool active = true, string tag = "Untagged", float radius = 0)
	{
		// The tag is set at construction, so the scene lookups by tag find every object, inactive
		// ones too.
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, z);
		g.SetActive(active);
		// A radius of 0, the default, means no collider is added at all.
		if (radius > 0)
			Add<SphereCollider>(g).radius = radius;
		return g;
	}

	// A prefab: an object kept out of the scene, for Instantiate to copy.
	static GameObject Prefab(string name)
	{
		var g = new GameObject(name);
		// The constructor puts the object into Engine.scene, so removing it straight away keeps it
		// out of frames and out of the tag lookups.
		Engine.scene.Remove(g);
		return g;
	}

	static GameObject Clips(GameObject g, params (string name, float length)[] clips)
	{
		// Each clip is registered under its own name, so scripts can play it by the names listed
		// in the targets table.
		var animation = Add<Animation>(g);
		foreach (var (name, length) in clips)
			animation.AddClip(new AnimationClip { name = name, length = length }, name);
		return g;
	}

	/// <summary>
	/// The texture takes the screen size at build time, so it fills the whole screen.
	/// </summary>
	static Texture Picture(string name) => new Texture { name = name, width = Screen.width, height = Screen.height };

	/// <summary>
	/// AddComponent takes a Type here, so the result is cast back to T for the caller's typed
	/// access.
	/// </summary>
	static T Add<T>(GameObject g) where T : Component => (T)g.AddComponent(typeof(T));
}
