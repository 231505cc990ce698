/*
 * Runs level 1 of the game under xUnit and checks it from the outside. Each test starts the level,
 * sometimes with Key=Value PlayerPrefs settings, then feeds input lines in the words Program.Play
 * reads (at, wait, tap and key names). It then checks PlayerFire1's fields, the scene and what the
 * GUI drew. Shared static state such as PlayerProperties.playerHealth, PlayerPrefs and the
 * scripts' static flags is set directly to force cases like low health or game over. Taps are GUI
 * coordinates on the 800 by 480 screen, with the origin at the top left.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Start, Get, Do, Hold, Find and Shows are inherited from the base class Play.
/// </summary>
public class GameTests : Play
{
	/// <summary>
	/// The PlayerFire1 of the level last started; a restart or level load makes a new one, so after
	/// those the tests fetch it again with Get.
	/// </summary>
	PlayerFire1 fire;

	void StartGame(params string[] settings)
	{
		// Level 1 comes first, ahead of any Key=Value settings such as SoundOn=False.
		Start(new[] { "1" }.Concat(settings).ToArray());
		fire = Get<PlayerFire1>();
	}

	// Waits for the gun to be ready, then shoots once at the target straight ahead of (x, 1, 0).
	static void Shoot(float x) => Do($"at {x} 1 0", "wait 2.5", "Z");

	// Holds fire with the machine gun (at most 10 s) until its first reload has taken 30 from the reserve.
	void FireUntilTheFirstReload(string fireInput)
	{
		// 180 is the untouched reserve, so the loop ends on the first frame it differs; after that
		// reload the HUD reads 30 / 150, since 180 - 30 = 150. Each pass is one input line, so 300
		// passes bound the wait.
		for (int frame = 0; frame < 300 && fire.countReload == 180; frame++)
			Do(fireInput);
	}

	/// <summary>
	/// Raycasts hit only sphere colliders, so this collider's enabled flag tells whether an enemy
	/// can still be hit.
	/// </summary>
	static Collider ColliderOf(GameObject g) => (Collider)g.GetComponent(typeof(SphereCollider));

	[Fact]
	public void StartLoadsHealthHudAndPistolThenTheScriptedBlast()
	{
		StartGame();
		Assert.Equal(1000f, PlayerProperties.playerHealth);
		Assert.Equal(1000f, fire.currentHealth);
		Assert.All(new[] { "targetPointer", "clockFG", "clockBG", "texSnipper", "texDifGun", "texSecGun", "texRL", "texFire", "texPause" },
			name => Assert.True(Shows(name), name));
		Assert.Equal(fire.WEAPON_TT, fire.SelWeapon);
		Assert.True(fire.SPlayerProperties.GunTT.activeSelf);
		Assert.False(fire.Heli_1.activeSelf || fire.Heli_2.activeSelf);
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(1f, AudioListener.volume);
		// Times add up from the start: about 1.1 s here, then 5.1 s, 9.1 s and 20.1 s after the
		// later waits, each step checking the scripted event due by then.
		Do("wait 1.1");
		Assert.True(fire.isPlayBirdsAudio);
		Assert.Null(Find("Blast(Clone)"));
		Do("wait 4");
		Assert.Equal(fire.BlastPos.position, Find("Blast(Clone)").transform.position);
		Assert.Equal(fire.TruckPos1.position, Find("Truck1(Clone)").transform.position);
		Assert.Equal(fire.TruckPos2.position, Find("Truck2(Clone)").transform.position);
		Assert.Equal(fire.TruckPos3.position, Find("Truck3(Clone)").transform.position);
		Assert.Equal(fire.BlastPosa.position, Find("Blastaa(Clone)").transform.position);
		Assert.Equal(fire.BlastPosab.position, Find("Blastabb(Clone)").transform.position);
		Assert.Equal(fire.BlastPosabc.position, Find("Blastabcc(Clone)").transform.position);
		Assert.False(fire.isPlayWindCrossingAudio);
		Do("wait 4");
		Assert.True(fire.isPlayWindCrossingAudio);
		Assert.False(fire.isPlayCrowAudio);
		Do("wait 11");
		Assert.True(fire.isPlayCrowAudio);
	}

	[Fact]
	public void SoundOffMutesTheGame()
	{
		StartGame("SoundOn=False");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
	}

	[Fact]
	public void MissionTriggersFollowWhereThePlayerStands()
	{
		StartGame();
		Assert.False(Shows("missioncompleted") || Shows("saveyourhostage"));
		Do("at -90 1 0");
		Assert.True(Shows("missioncompleted"));
		Do("at -195 1 0");
		Assert.True(Shows("saveyourhostage"));
		Assert.False(Shows("missioncompleted"));
		Do("at 200 1 0");
		Assert.True(fire.Heli_1.activeSelf);
		Assert.False(fire.isbreathe);
		PlayerProperties.playerHealth = 499;
		// An empty line runs one frame with nothing pressed, letting the game read the lowered
		// health; 499 is just below half of the starting 1000.
		Do("");
		Assert.True(fire.isbreathe);
	}

	[Fact]
	public void WeaponButtonsShowTheirGunAndSaveTheChoice()
	{
		StartGame();
		var guns = fire.SPlayerProperties;
		// Buttons act in OnGUI, which runs after Update in a frame, so the empty line after each
		// tap gives a frame whose Update sees the new weapon.
		Do("tap 70 304", "");
		Assert.Equal(fire.WEAPON_GUN, fire.SelWeapon);
		Assert.True(guns.GunMachine.activeSelf && !guns.GunTT.activeSelf && !guns.RL.activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedGun"));
		Do("tap 70 229", "");
		Assert.Equal(fire.WEAPON_RL, fire.SelWeapon);
		Assert.True(guns.RL.activeSelf && !guns.GunTT.activeSelf && !guns.GunMachine.activeSelf);
		Do("tap 70 157", "");
		Assert.Equal(fire.WEAPON_TT, fire.SelWeapon);
		Assert.True(guns.GunTT.activeSelf && !guns.GunMachine.activeSelf && !guns.RL.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedGun"));
	}

	[Fact]
	public void EachGunFiresItsRoundsAndReloads()
	{
		StartGame();
		// Seven pistol shots 0.4 s apart leave one of its eight rounds; the fire-button tap at
		// (740, 380) spends it, and the count returns to 8 with no reserve limit.
		for (int shot = 1; shot < 8; shot++)
			Do("Z", "wait 0.4");
		Assert.True(Shows("1 / ∞"));
		Do("tap 740 380", "");
		Assert.Equal(8, fire.DplayerGunBurst);
		Assert.True(Shows("8 / ∞"));
		Do("tap 70 304");
		FireUntilTheFirstReload("tap 740 380");
		Do("");
		Assert.Equal(30, fire.playerGunBurst);
		Assert.True(Shows("30 / 150"));
		// One rocket shot takes the launcher from 12 to 11 and leaves one RLRocket clone in the
		// scene.
		Do("", "tap 70 229", "");
		Do("Z");
		Assert.Equal(11, fire.counterRL);
		Assert.Single(Engine.scene, g => g.name == "RLRocket(Clone)");
		Do("");
		Assert.True(Shows("11 / 12"));
	}

	[Fact]
	public void MachineGunReloadBlocksFireAndScopeForFourSecondsUntilTheReserveRunsOut()
	{
		StartGame();
		Do("tap 70 304");
		FireUntilTheFirstReload("Z");
		// During the reload, Z and the scope button at (760, 223) both do nothing: the burst stays
		// at 30 and the scope stays off until 4 s have passed.
		Do("Z", "tap 760 223", "");
		Assert.Equal(30, fire.playerGunBurst);
		Assert.False(PlayerFire1.isSnipper);
		Do("wait 4", "Z");
		Assert.Equal(29, fire.playerGunBurst);
		// The 150 left in reserve is five more reloads of 30, so 100 s of holding fire empties
		// both the reserve and the magazine.
		Hold("Z", 100);
		Assert.Equal(0, fire.countReload);
		Assert.Equal(0, fire.playerGunBurst);
	}

	[Fact]
	public void RocketLauncherFiresAtMostOnceASecondAndStopsAtZero()
	{
		StartGame();
		Do("tap 70 229", "");
		// Half a second of holding allows one rocket (12 to 11); 20 s more is enough for the other
		// 11 at one a second, making 12 rockets in all.
		Hold("Z", 0.5f);
		Assert.Equal(11, fire.counterRL);
		Hold("Z", 20);
		Assert.Equal(0, fire.counterRL);
		Assert.Equal(12, Engine.scene.Count(g => g.name == "RLRocket(Clone)"));
	}

	[Fact]
	public void PistolHitsKillEnemiesOnTheSecondHitAndShowEachSurface()
	{
		StartGame();
		var enemies = new[] { "StaticEnemyRifle", "PatrolEnemy", "StaticEnemyGun", "SniperLyingEnemy", "ParachuteEnemy" }.Select(Find).ToArray();
		// The first pistol hit on each enemy only draws blood and leaves its collider on; the
		// second loop's hit disables it and starts the death animation, and 4 s later all five are
		// gone.
		foreach (var enemy in enemies)
		{
			Shoot(enemy.transform.position.x);
			Assert.True(ColliderOf(enemy).enabled, enemy.tag);
			Assert.NotNull(Find("bloodEffect(Clone)"));
		}
		foreach (var enemy in enemies)
		{
			Shoot(enemy.transform.position.x);
			Assert.False(ColliderOf(enemy).enabled, enemy.tag);
			Assert.True(enemy.animation.isPlaying, enemy.tag);
		}
		Do("wait 4");
		Assert.All(enemies, enemy => Assert.DoesNotContain(enemy, Engine.scene));
		var sniper = Find("SniperEnemy");
		// Two hits at x 20 remove the sniper and leave a ragdoll in its place.
		Shoot(20);
		Shoot(20);
		Do("");
		Assert.DoesNotContain(sniper, Engine.scene);
		Assert.NotNull(Find("enemyRegdoll(Clone)"));
		// Each x aims at a different surface, which must show its matching impact effect.
		foreach (var (x, effect) in new[] { (30, "metalEffect"), (35, "metalEffect"), (40, "concreteEffect"), (45, "concreteEffect"), (50, "dirtEffect") })
		{
			Shoot(x);
			Assert.NotNull(Find(effect + "(Clone)"));
		}
		PlayerProperties.playerHealth = 300;
		// Hitting the health pickup at x 55 refills health; the float is compared exactly, so it
		// must be 999.9999 to the last bit, not 1000.
		Shoot(55);
		Assert.Equal(999.9999f, PlayerProperties.playerHealth);
		Assert.False(Find("Health").activeSelf);
	}

	[Fact]
	public void RocketsKillPatrolEnemiesAtOnceAndExplodeOnSurfaces()
	{
		StartGame();
		var patrol = Find("PatrolEnemy");
		// The pistol is still chosen here, so this first shot is a pistol hit; the launcher is
		// chosen only after it.
		Shoot(5);
		Do("tap 70 229", "");
		Shoot(5);
		Assert.False(ColliderOf(patrol).enabled);
		Assert.NotNull(Find("carExplosion(Clone)"));
		foreach (var x in new[] { 30, 40, 50 })
		{
			Shoot(x);
			Assert.NotNull(Find("carExplosion(Clone)"));
		}
	}

	[Fact]
	public void HeliHitsHideTheHelicopterAndBringHeli2()
	{
		StartGame();
		Shoot(200);
		// Shoot leaves fire.hit on Heli_1; the handler is then called directly, as another script
		// would, and acts on that hit.
		Assert.Same(fire.Heli_1, fire.hit.collider.gameObject);
		fire.heli11Hit();
		Assert.False(fire.Heli_1.activeSelf);
		Assert.NotNull(Find("HeliExplosion(Clone)"));
		Assert.False(fire.Heli_2.activeSelf);
		// Heli_2 stays hidden at first and appears within 0.6 s of the first helicopter's hit.
		Do("wait 0.6");
		Assert.True(fire.Heli_2.activeSelf);
		Shoot(300);
		Assert.Same(fire.Heli_2, fire.hit.collider.gameObject);
		fire.heli2Hit();
		Assert.False(fire.Heli_2.activeSelf);
	}

	[Fact]
	public void FactoryAndVehicleHitsShowTheirDestroyedVersions()
	{
		StartGame();
		Shoot(60);
		fire.factoryhit();
		Assert.False(fire.Factory.activeSelf);
		Assert.True(fire.Destroy_Factory.activeSelf && fire.largefireins.activeSelf);
		Assert.NotNull(Find("factoryExplosion(Clone)"));
		// Aiming at x 30 puts the last hit on the metal surface; each vehicle handler must then
		// turn on its destroyed model, and Metal ends up hidden.
		Shoot(30);
		var hits = new (Action hit, GameObject destroyed)[]
		{
			(fire.carhit, fire.destroyed_mrap_cougar4x4_veh), (fire.car1hit, fire.destroyed_mrap_cougar4x4_veh1),
			(fire.truckhit, fire.destroyed_3ds_file), (fire.truck1hit, fire.destroyed_3ds_file1),
			(fire.f16hit1, fire.destroyed_f16a), (fire.f16hit2, fire.destroyed_f16b),
			(fire.f16hit3, fire.destroyed_f16c), (fire.f16hit4, fire.destroyed_f16d),
		};
		foreach (var (hit, destroyed) in hits)
		{
			hit();
			Assert.True(destroyed.activeSelf, destroyed.name);
		}
		Assert.False(Find("Metal").activeSelf);
		Assert.NotNull(Find("carExplosion(Clone)"));
	}

	[Fact]
	public void OtherScriptsCallsActOnTheLastHit()
	{
		StartGame();
		Do("tap 70 229", "");
		var sniper = Find("SniperEnemy");
		Shoot(20);
		fire.HitSniperEnemy_RL();
		Do("");
		Assert.DoesNotContain(sniper, Engine.scene);
		Assert.NotNull(Find("enemyRegdoll(Clone)"));
		Shoot(45);
		fire.BuildingFire();
		Assert.Equal(Find("Building").transform.position, Find("BuildingSmoke(Clone)").transform.position);
		Assert.Equal(Find("Building").transform.position, Find("BuildingFire(Clone)").transform.position);
		fire.Untaggedhit();
		Assert.Equal(fire.hit.point, Find("carExplosion(Clone)").transform.position);
		// Cleared first, so that only the call can have turned it back on.
		fire.isPlayLevelExplosion = false;
		fire.LevelExplosionTrue();
		Assert.True(fire.isPlayLevelExplosion);
		fire.ActivateNextZombiesCollection();
		Assert.True(fire.collectionActivation);
		fire.GameEndWrongly();
		// One frame lets the game-over screen be drawn.
		Do("");
		Assert.True(Shows("GameOver"));
	}

	[Fact]
	public void ScopeZoomsPistolAndMachineGunAndShowsTheCrosshairForRockets()
	{
		StartGame();
		Do("tap 760 223", "");
		// The scope zooms the pistol and the machine gun to a 10 degree view; with rockets it
		// shows targetPointer instead, and a second scope tap sets 40.
		Assert.Equal(10f, fire.camera.fieldOfView);
		Assert.True(Shows("snipper"));
		Do("tap 70 304", "");
		Assert.Equal(10f, fire.camera.fieldOfView);
		Assert.True(Shows("snipper"));
		Do("tap 70 229", "");
		Assert.False(Shows("snipper"));
		Assert.True(Shows("targetPointer"));
		Do("tap 760 223", "");
		Assert.Equal(40f, fire.camera.fieldOfView);
	}

	[Fact]
	public void PauseStopsTimeAndItsDialogResumesRestartsOrGoesToTheMenu()
	{
		StartGame();
		Do("tap 42 45", "");
		// Pause sets timeScale to 0, so each frame's deltaTime is 0 and a 1 s wait leaves
		// Time.time unchanged.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("Pause"));
		Assert.False(fire.JoystickBG.activeSelf || fire.fpcScript.enabled || Shows("texFire"));
		Assert.All(new[] { "texBG", "paused", "Resume", "Restart", "Menu" }, name => Assert.True(Shows(name), name));
		float paused = Time.time;
		Do("wait 1");
		Assert.Equal(paused, Time.time);
		// (384, 192) is Resume in the pause dialog; Escape reopens it, (384, 276) restarts level 1
		// with a new PlayerFire1, and (384, 345) goes to level 0, the menu.
		Do("tap 384 192", "");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(Shows("texFire"));
		Do("Escape", "", "tap 384 276", "");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotSame(fire, Get<PlayerFire1>());
		Assert.Equal(1f, Time.timeScale);
		Do("Escape", "", "tap 384 345", "");
		Assert.Equal(0, Application.loadedLevel);
		Assert.NotNull(Find("HeliMenu"));
	}

	[Fact]
	public void GameOverTurnsControlsOffSavesOnceAndOffersRestartAndMenu()
	{
		StartGame();
		PlayerProperties.playerHealth = 0;
		Do("");
		Assert.False(fire.fpcScript.enabled || fire.radarScript.enabled || fire.JoystickBG.activeSelf || fire.JoystickGameObj.activeSelf || fire.touchPad.activeSelf);
		Assert.True(PlayerFire1.maxdie);
		Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
		Assert.All(new[] { "texBG", "GameOver", "Restart", "Menu" }, name => Assert.True(Shows(name), name));
		// Cleared by hand to check that game over writes the flag only once: a second later it is
		// still 0.
		PlayerPrefs.SetInt("GameOver", 0);
		Do("wait 1");
		Assert.Equal(0, PlayerPrefs.GetInt("GameOver"));
		// On the game-over dialog (384, 192) is Restart; the new level resets health to 1000.
		Do("tap 384 192", "");
		Assert.NotSame(fire, Get<PlayerFire1>());
		Assert.Equal(1000f, PlayerProperties.playerHealth);
		PlayerProperties.playerHealth = 0;
		Do("", "tap 384 345", "");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void HudFollowsHealthBloodAndStoppedEnemies()
	{
		StartGame();
		Assert.True(Shows("targetPointer"));
		// The health bar's drawn width; at 500 of 1000 health it should be half as wide, to 3
		// decimal places.
		float Bar() => GUI.drawn.First(d => d.name == "clockFG").rect.width;
		float full = Bar();
		PlayerProperties.playerHealth = 500;
		Do("");
		Assert.Equal(full / 2, Bar(), 3);
		Assert.False(Shows("bloodTex"));
		// These static flags are set directly, as the scripts that own them would.
		MIniTanksBulletCollision.isDrawBloodTexture = true;
		Do("");
		Assert.True(Shows("bloodTex"));
		SniperEnemyAI.enemiesStop = true;
		Do("");
		Assert.False(fire.JoystickBG.activeSelf || fire.JoystickGameObj.activeSelf);
		Assert.False(Shows("texFire") || Shows("texPause"));
	}
}
