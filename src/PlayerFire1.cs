/*
 * Runs the player's side of a mobile first-person shooter level as a Unity MonoBehaviour: weapons,
 * hit handling, the on-screen HUD, the pause and game-over screens, and mission prompts. Start
 * loads textures and player data and schedules timed spawns and ambient-audio flags through
 * Invoke. Update shows or hides prompts by the player's distance to marker transforms. OnGUI draws
 * the HUD and, during play, calls DrawGamePlayGUI, which reads fire input and starts CameraJerk.
 * CameraJerk spends ammo, calls checkHit to raycast from the screen centre, and calls ReloadWeapon
 * when a magazine is empty. checkHit routes by collider tag to the Hit* handlers, which share the
 * stored RaycastHit and an enemyPower counter kept per object in enemyPowers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class PlayerFire1 : MonoBehaviour
{
	public GameObject prefebFireEffect;

	public GameObject prefebTerrain;

	public GameObject rlRocket;

	public GameObject prefebRLPartical;

	public GameObject gunFireFlamePos;

	public GameObject gunFireFlame;

	/// <summary>
	/// Latest rocket copy spawned by CameraJerk for each rocket shot; only the newest one is
	/// referenced.
	/// </summary>
	private GameObject firedRocket;

	public GameObject prefabExplosion;

	public GameObject enemyRegdollPrefab;

	public GameObject enemyFirePos;

	public GameObject zombie;

	public GameObject JoystickBG;

	public GameObject JoystickGameObj;

	public GameObject touchPad;

	public GameObject metalEffect;

	public GameObject concreteEffect;

	public GameObject dirtEffect;

	public GameObject bloodEffect;

	public GameObject brokenWall1;

	public GameObject brokenWall2;

	public GameObject brokenWall3;

	public GameObject wall1;

	public GameObject wall2;

	public GameObject wall3;

	public GameObject prefabBuildingFire;

	public GameObject prefabBuildingSmoke;

	public GameObject wall1Effect;

	public GameObject drums1;

	public GameObject wall2Effect;

	public GameObject drums2;

	public GameObject wall3Effect;

	public GameObject drums3;

	public GameObject rocket;

	/// <summary>
	/// Latest explosion instance spawned by a hit handler; each one is destroyed 2 seconds after it
	/// is created.
	/// </summary>
	private GameObject explosion;

	public GameObject HeliExplosion;

	public GameObject factoryExplosion;

	public GameObject carExplosion;

	public GameObject Destroy_Factory;

	public GameObject Factory;

	public GameObject largefireins;

	public GameObject destroyed_mrap_cougar4x4_veh;

	public GameObject destroyed_mrap_cougar4x4_veh1;

	public GameObject destroyed_3ds_file;

	public GameObject destroyed_3ds_file1;

	public GameObject destroyed_f16a;

	public GameObject destroyed_f16b;

	public GameObject destroyed_f16c;

	public GameObject destroyed_f16d;

	private Vector2 touchDeltaPosition;

	public object y;

	public object x;

	public float speed;

	/// <summary>
	/// Working hit points of the object currently being hit. checkHit loads it from enemyPowers
	/// before the handlers change it and writes it back afterwards.
	/// </summary>
	public int enemyPower;

	/// <summary>
	/// Remaining power of each object that has been hit, keyed by GameObject. An object with no
	/// entry counts as 2. This class never removes entries.
	/// </summary>
	private Dictionary<GameObject, int> enemyPowers = new Dictionary<GameObject, int>();

	/// <summary>
	/// Rounds left in the WEAPON_GUN magazine. ReloadWeapon refills it to 30.
	/// </summary>
	public int playerGunBurst;

	/// <summary>
	/// Rounds left for WEAPON_TT. ReloadWeapon refills it to 8 without touching any reserve.
	/// </summary>
	public int DplayerGunBurst;

	/// <summary>
	/// Rocket shots allowed before ReloadWeapon runs. The value is 1, so every rocket shot triggers
	/// a reload.
	/// </summary>
	public int rlGunBurst;

	/// <summary>
	/// Time.time, cut to a whole second, until which the gun cannot fire, the scope cannot be
	/// toggled, and TT or GUN cannot be shown by changeWeapon.
	/// </summary>
	public int timeReload;

	public int DtimeReload;

	/// <summary>
	/// Earliest Time.time, cut to a whole second, at which the next rocket shot or empty click is
	/// accepted.
	/// </summary>
	public int DFireTime;

	/// <summary>
	/// Reserve rounds for WEAPON_GUN. Each gun reload takes 30 from it, and the HUD shows it after
	/// the magazine count.
	/// </summary>
	public int countReload;

	/// <summary>
	/// Rockets left. Start sets it to 12, the HUD shows it against 12, and each rocket shot lowers
	/// it by one.
	/// </summary>
	public int counterRL;

	public int tankHealth;

	public int levelActive;

	[NonSerialized]
	public static int mapActive;

	[NonSerialized]
	public static int stage;

	/// <summary>
	/// Result of the last successful raycast in checkHit. Every hit handler reads it, so a handler
	/// only describes the right target when it runs right after checkHit stores a hit.
	/// </summary>
	public RaycastHit hit;

	public bool isLog;

	/// <summary>
	/// Scope toggle, shared through a static. DrawGamePlayGUI uses it to narrow the camera's field
	/// of view, and OnGUI hides the crosshair while it is set.
	/// </summary>
	[NonSerialized]
	public static bool isSnipper;

	/// <summary>
	/// Shared pause flag. The pause button sets it; the resume, restart and menu buttons clear it.
	/// </summary>
	[NonSerialized]
	public static bool isPause;

	public bool isRL;

	public bool isReloadSec;

	public bool isReloadDef;

	public bool isReloadRL;

	[NonSerialized]
	public static bool isRocketFire;

	/// <summary>
	/// Chooses between the pressed (larger) and resting drawing of the fire button within one GUI
	/// call.
	/// </summary>
	public bool istexFire;

	/// <summary>
	/// Set again by every pause-dialog button and cleared on the next pause, when the Pause
	/// preference is written a second time.
	/// </summary>
	public bool isAdsPause;

	public bool collectionActivation;

	/// <summary>
	/// Ensures the GameOver preference is written only once per death, even though OnGUI runs many
	/// times while the player is dead.
	/// </summary>
	public bool isDeathAds;

	public bool isPlayLevelExplosion;

	/// <summary>
	/// Set once player health reaches zero, for other scripts to read.
	/// </summary>
	[NonSerialized]
	public static bool maxdie;

	private float alpha;

	[NonSerialized]
	public static bool correctWallHit;

	public Texture snipper;

	public GUIText uiText;

	public PlayerProperties SPlayerProperties;

	public AudioClip ReloadSound;

	public AudioClip FireSound;

	public AudioClip TTFireSound;

	public AudioClip EmptyBurstSound;

	public AudioClip RLFireSound;

	public AudioClip woodSound;

	public AudioClip metalSound;

	public AudioClip concreteSound;

	public AudioClip dirtSound;

	public AudioClip enemyDie1;

	public AudioClip enemyDie2;

	public AudioClip buttonClick;

	public AudioClip birdsAudio;

	public AudioClip crowAudio;

	public AudioClip windCrossing;

	public AudioClip explosionSound;

	public AudioClip playerBreathe;

	public AnimationClip aniFire;

	public AnimationClip aniReload;

	public AnimationClip aniGetHit;

	public AnimationClip hit1;

	public AnimationClip hit2;

	/// <summary>
	/// Screen width, read once in the constructor. Most layout rects are built from thousandths of
	/// this value or of SH.
	/// </summary>
	private float SW;

	private float SH;

	public GUISkin guiSkin;

	private Texture texPause;

	private Texture texFire;

	public Texture Firetext;

	private Texture texReload;

	private Texture texSnipper;

	private Texture texRL;

	private Texture texSecGun;

	private Texture texDifGun;

	private Texture texStand;

	private Texture texSit;

	private Texture targetPointer;

	private Texture texDReload;

	private Texture clockBG;

	private Texture clockFG;

	private Texture texResume;

	private Texture texRestart;

	private Texture texMenu;

	private Texture texBG;

	private Texture checkpointClear;

	private Texture texZombie;

	private Texture texPlayerBlood;

	private Texture pause;

	private Texture gameOver;

	public Texture saveyourhostage;

	public Texture missioncompleted;

	public Texture blastpicture;

	public Transform savehostagecube;

	public Transform missioncompletedcube;

	public Transform blastcube;

	/// <summary>
	/// Width in pixels of the health-bar foreground texture, recorded after loadResources runs.
	/// </summary>
	public float clockFGMaxWidth;

	/// <summary>
	/// Health value used for the health bar. It stays at 1000 until PlayerProperties.playerHealth
	/// differs from exactly 1000.
	/// </summary>
	public float currentHealth;

	private object startTime;

	/// <summary>
	/// Health-bar frame rect in pixels, derived from SH in Start.
	/// </summary>
	private int btnHealthX;

	private int btnHealthY;

	private int btnHealthWidth;

	private int btnHealthHeight;

	public GameObject cameraPos;

	public Vector3 cameraVec;

	/// <summary>
	/// Weapon ids compared against SelWeapon. TT is 1, GUN is 2 and RL is 3.
	/// </summary>
	public int WEAPON_TT;

	public int WEAPON_GUN;

	public int WEAPON_RL;

	public int weaponblast;

	public int SelWeapon;

	/// <summary>
	/// Fire-button hit area, tested against Input.mousePosition. Mouse coordinates start at the
	/// bottom-left, so the y of SH - 0.9·SH lines up with the button that GUI draws 0.7·SH down
	/// from the top.
	/// </summary>
	private Rect rectFire;

	public int zombieactive1;

	public int zombieactive2;

	public int zombieactive3;

	public int zombieactive4;

	public CharacterController character;

	public FirstPersonControl fpcScript;

	public RadarSystem radarScript;

	[NonSerialized]
	public static AndroidJavaClass pluginClassP;

	[NonSerialized]
	public static AndroidJavaObject jObjectP;

	private bool zombieActive;

	public bool isPlayBirdsAudio;

	public bool isPlayCrowAudio;

	public bool isPlayWindCrossingAudio;

	public bool isbreathe;

	public bool isHeli_Destroy;

	public bool missioncompleted1;

	public bool blast1;

	public bool savehostage1;

	public GameObject Heli_2;

	public GameObject Heli_1;

	public Transform Player;

	public Transform Truck;

	public Transform Point;

	public Texture bloodTex;

	public AudioClip Bomb;

	public GameObject Blast;

	public GameObject Truck1;

	public GameObject Truck2;

	public GameObject Truck3;

	public GameObject Blastaa;

	public GameObject Blastabb;

	public GameObject Blastabcc;

	public Transform BlastPos;

	public Transform TruckPos1;

	public Transform TruckPos2;

	public Transform TruckPos3;

	public Transform BlastPosa;

	public Transform BlastPosab;

	public Transform BlastPosabc;

	/// <summary>
	/// Defaults for the serialized fields. Values saved on the component replace them when Unity
	/// deserializes it. SW and SH are captured here once and never refreshed.
	/// </summary>
	public PlayerFire1()
	{
		speed = 0.8f;
		enemyPower = 2;
		playerGunBurst = 30;
		DplayerGunBurst = 8;
		rlGunBurst = 1;
		countReload = 180;
		istexFire = true;
		isAdsPause = true;
		isDeathAds = true;
		isPlayLevelExplosion = true;
		SW = Screen.width;
		SH = Screen.height;
		WEAPON_TT = 1;
		WEAPON_GUN = 2;
		WEAPON_RL = 3;
		weaponblast = 4;
		SelWeapon = WEAPON_TT;
	}

	[NonSerialized]
	public static float rotationSpeed = 130.0f;

	/// <summary>
	/// Setup that must run before the first OnGUI call. Textures are loaded here, and clockFG must
	/// exist before its width is recorded.
	/// </summary>
	public virtual void Start()
	{
		// Schedules the four spawn methods to fire once, 5 seconds after the level starts.
		Invoke("Blasta", 5f);
		Invoke("Blastab", 5f);
		Invoke("Blastabc", 5f);
		Invoke("Blastabcd", 5f);
		MIniTanksBulletCollision.isDrawBloodTexture = false;
		missioncompleted1 = false;
		blast1 = false;
		savehostage1 = false;
		// With SH = 1080 the bar is (int)358.56 = 358 by 46 pixels, placed at 183, 70.
		btnHealthWidth = (int)(SH * 332f / 1000f);
		btnHealthHeight = (int)(SH * 43f / 1000f);
		btnHealthX = (int)(SH * 170f / 1000f);
		btnHealthY = (int)(SH * 65f / 1000f);
		alpha = 0;
		stage = 1;
		isSnipper = false;
		counterRL = 12;
		mapActive = 1;
		correctWallHit = false;
		// Both helicopters stay hidden until Update activates Heli_1 near Point, or Heli_2Active
		// sees isHeli_Destroy.
		Heli_1.SetActive(false);
		Heli_2.SetActive(false);
		// Starts the ambient-audio flags. Each of these methods schedules itself again, so they
		// keep repeating.
		Invoke("ForBirdsAudio", 1f);
		Invoke("ForCrowAudio", 20f);
		Invoke("ForWindCrossingAudio", 9f);
		SelWeapon = WEAPON_TT;
		// With SW = 1920 and SH = 1080 this gives x 1664.04, y 108, and a square of 233.28 pixels.
		rectFire = new Rect(SW - SH * 237f / 1000f, SH - SH * 900f / 1000f, SH * 216f / 1000f, SH * 216f / 1000f);
		SPlayerProperties.loadPlayerProperties();
		loadResources();
		tankHealth = 0;
		startTime = 10f;
		// Must follow loadResources, because clockFG is not loaded before that call.
		clockFGMaxWidth = clockFG.width;
		currentHealth = 1000;
		btnHealthWidth = (int)(SH * 332f / 1000f);
		btnHealthHeight = (int)(SH * 43f / 1000f);
		btnHealthX = (int)(SH * 170f / 1000f);
		btnHealthY = (int)(SH * 65f / 1000f);
		guiSkin.customStyles[0].fontSize = (int)(SH * 35f / 1000f);
		guiSkin.customStyles[1].fontSize = (int)(SH * 55f / 1000f);
		guiSkin.customStyles[2].fontSize = (int)(SW * 5f / 100f);
		// Only the stored value "False" mutes the sound. Any other value, including an unset key,
		// is rewritten as "True" at full volume.
		if (PlayerPrefs.GetString("SoundOn") == "False")
		{
			AudioListener.volume = 0f;
		}
		else
		{
			PlayerPrefs.SetString("SoundOn", "True");
			AudioListener.volume = 1f;
		}
	}

	/// <summary>
	/// Loads HUD textures by asset name from a Resources folder. If an asset is not found,
	/// Resources.Load returns null for that field.
	/// </summary>
	public virtual void loadResources()
	{
		texPause = (Texture)Resources.Load("texPause", typeof(Texture));
		texFire = (Texture)Resources.Load("texFire", typeof(Texture));
		texReload = (Texture)Resources.Load("texReload", typeof(Texture));
		texSnipper = (Texture)Resources.Load("texSnipper", typeof(Texture));
		texRL = (Texture)Resources.Load("texRL", typeof(Texture));
		texSecGun = (Texture)Resources.Load("texSecGun", typeof(Texture));
		texDifGun = (Texture)Resources.Load("texDifGun", typeof(Texture));
		texStand = (Texture)Resources.Load("texStand", typeof(Texture));
		texSnipper = (Texture)Resources.Load("texSnipper", typeof(Texture));
		texSit = (Texture)Resources.Load("texSit", typeof(Texture));
		targetPointer = (Texture)Resources.Load("targetPointer", typeof(Texture));
		texDReload = (Texture)Resources.Load("texDReload", typeof(Texture));
		clockBG = (Texture)Resources.Load("clockBG", typeof(Texture));
		clockFG = (Texture)Resources.Load("clockFG", typeof(Texture));
		texResume = (Texture)Resources.Load("texResume", typeof(Texture));
		texRestart = (Texture)Resources.Load("texRestart", typeof(Texture));
		texMenu = (Texture)Resources.Load("texMenu", typeof(Texture));
		texBG = (Texture)Resources.Load("texBG", typeof(Texture));
		// This field is loaded from the asset named texNextLevel.
		checkpointClear = (Texture)Resources.Load("texNextLevel", typeof(Texture));
		texZombie = (Texture)Resources.Load("texZombie", typeof(Texture));
		texPlayerBlood = (Texture)Resources.Load("texPlayerBlood", typeof(Texture));
		pause = (Texture)Resources.Load("paused", typeof(Texture));
		gameOver = (Texture)Resources.Load("GameOver", typeof(Texture));
	}

	/// <summary>
	/// Rechecks the position-based prompts every frame, so a prompt disappears as soon as the
	/// player walks out of its radius.
	/// </summary>
	public virtual void Update()
	{
		if (!(Vector3.Distance(Player.transform.position, missioncompletedcube.transform.position) >= 20))
		{
			missioncompleted1 = true;
		}
		else
		{
			missioncompleted1 = false;
		}
		// Heli_1 is switched on within 60 units of Point. Nothing in this class switches it off
		// again.
		if (!(Vector3.Distance(Player.transform.position, Point.transform.position) >= 60))
		{
			Heli_1.SetActive(true);
		}
		if (!(Vector3.Distance(Player.transform.position, savehostagecube.transform.position) >= 10))
		{
			savehostage1 = true;
		}
		else
		{
			savehostage1 = false;
		}
		// Raised below 500 health. This method never clears it.
		if (!(PlayerProperties.playerHealth >= 500f))
		{
			isbreathe = true;
		}
		if (!SPlayerProperties.GunTT.animation.isPlaying && SelWeapon == WEAPON_TT)
		{
			character.transform.position = character.transform.position with
			{
				y = character.transform.position.y
			};
		}
		// Schedules Heli_2Active half a second ahead on each unpaused frame. It only has an effect
		// once isHeli_Destroy is set.
		if (!isPause)
		{
			Invoke("Heli_2Active", 0.5f);
		}
	}

	/// <summary>
	/// Unity can call OnGUI several times per frame, once for each GUI event. Later draws appear on
	/// top, so the order here sets the layering: banners, blood overlay, crosshair, death screen,
	/// health bar, then play or pause UI.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.skin = guiSkin;
		// All three banners share one rect, so when several apply at once the last one drawn
		// covers the others.
		if (missioncompleted1)
		{
			GUI.DrawTexture(new Rect(SH * 525f / 1000f, SH * 150f / 1000f, SH * 650f / 1000f, SH * 200f / 1000f), missioncompleted);
		}
		if (blast1)
		{
			GUI.DrawTexture(new Rect(SH * 525f / 1000f, SH * 150f / 1000f, SH * 650f / 1000f, SH * 200f / 1000f), blastpicture);
		}
		if (savehostage1)
		{
			GUI.DrawTexture(new Rect(SH * 525f / 1000f, SH * 150f / 1000f, SH * 650f / 1000f, SH * 200f / 1000f), saveyourhostage);
		}
		// The flag is set outside this class. Start clears it.
		if (MIniTanksBulletCollision.isDrawBloodTexture)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bloodTex);
		}
		// These font sizes follow the current Screen.width on every call, unlike the SW-based
		// layout.
		guiSkin.customStyles[2].fontSize = Screen.width / 40;
		guiSkin.customStyles[3].fontSize = Screen.width / 10;
		guiSkin.customStyles[4].fontSize = Screen.width / 50;
		guiSkin.customStyles[5].fontSize = Screen.width / 40;
		if (!(PlayerProperties.playerHealth <= 0) && !isSnipper && !isPause)
		{
			GUI.DrawTexture(new Rect(SW / 2.0f - targetPointer.width / 3.7f, SH / 2.0f - targetPointer.height / 3.4f, targetPointer.width / 2, targetPointer.height / 2), targetPointer);
		}
		// Death screen. Player controls are switched off, and the retry and menu buttons below
		// reload a scene.
		if (!(PlayerProperties.playerHealth > 0))
		{
			fpcScript.enabled = false;
			radarScript.enabled = false;
			JoystickBG.SetActive(false);
			JoystickGameObj.SetActive(false);
			touchPad.SetActive(false);
			maxdie = true;
			if (isDeathAds)
			{
				PlayerPrefs.SetInt("GameOver", 1);
				isDeathAds = false;
			}
			GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
			GUI.DrawTexture(new Rect(SW * 340f / 1000f, SH * 110f / 1000f, SW * 320f / 1000f, SH * 134f / 1000f), gameOver);
			// Retry reloads the current scene. Load is started first so the activity indicator
			// shows during the load.
			if (GUI.Button(new Rect(SW * 380f / 1000f, SH * 350f / 1000f, SW * 200f / 1000f, SH * 100f / 1000f), string.Empty, guiSkin.customStyles[1]))
			{
				if (PlayerPrefs.GetString("SoundOn") == "True")
				{
					audio.PlayOneShot(buttonClick, 2f);
				}
				StartCoroutine(Load());
				isPause = false;
				Application.LoadLevel(Application.loadedLevel);
			}
			// The menu button loads scene index 0.
			if (GUI.Button(new Rect(SW * 380f / 1000f, SH * 670f / 1000f, SW * 200f / 1000f, SH * 100f / 1000f), string.Empty, guiSkin.customStyles[2]))
			{
				if (PlayerPrefs.GetString("SoundOn") == "True")
				{
					audio.PlayOneShot(buttonClick, 2f);
				}
				StartCoroutine(Load());
				Application.LoadLevel(0);
			}
		}
		// Worked example: with btnHealthWidth 358 and health 500, the bar is 0.5 × 358 / 1.23 ≈
		// 145.5 pixels. At full health it is ≈ 291.
		float healthBarWidth;
		if (PlayerProperties.playerHealth == 1000f)
		{
			healthBarWidth = currentHealth / 1000 * btnHealthWidth / 1.23f;
		}
		else
		{
			currentHealth = PlayerProperties.playerHealth;
			healthBarWidth = currentHealth / 1000 * btnHealthWidth / 1.23f;
		}
		// The foreground is drawn before the frame texture, so the frame sits on top of it.
		GUI.DrawTexture(new Rect(SH * 210f / 1000f, btnHealthY + btnHealthY * 0.55f, healthBarWidth, btnHealthHeight - btnHealthHeight * 1.6f), clockFG);
		GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
		// When enemies are stopped, the joysticks are hidden and the play UI below is skipped.
		if (SniperEnemyAI.enemiesStop)
		{
			JoystickBG.SetActive(false);
			JoystickGameObj.SetActive(false);
		}
		if (!isPause && !(PlayerProperties.playerHealth <= 0) && !SniperEnemyAI.enemiesStop)
		{
			DrawGamePlayGUI();
		}
		if (isPause && !(PlayerProperties.playerHealth <= 0))
		{
			DrawPauseDialog();
		}
	}

	/// <summary>
	/// Called on every GUI event while paused. It keeps the controls off, and DrawGamePlayGUI turns
	/// them back on after resuming. The three buttons draw no text; their look comes from custom
	/// styles 0 to 2.
	/// </summary>
	public virtual void DrawPauseDialog()
	{
		fpcScript.enabled = false;
		radarScript.enabled = false;
		JoystickBG.SetActive(false);
		JoystickGameObj.SetActive(false);
		touchPad.SetActive(false);
		guiSkin.horizontalSlider.fixedWidth = btnHealthWidth;
		guiSkin.horizontalSlider.fixedHeight = btnHealthHeight;
		guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth * 10f / 100f;
		guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight;
		GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
		guiSkin.customStyles[0].fontSize = Screen.width / 10;
		GUI.DrawTexture(new Rect(SW * 340f / 1000f, SH * 110f / 1000f, SW * 320f / 1000f, SH * 134f / 1000f), pause);
		if (GUI.Button(new Rect(SW * 380f / 1000f, SH * 350f / 1000f, SW * 200f / 1000f, SH * 100f / 1000f), string.Empty, guiSkin.customStyles[0]))
		{
			AudioListener.volume = 1f;
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 2f);
			}
			// Undoes the timeScale of 0 set when pausing, which restarts physics, Invoke timers
			// and WaitForSeconds.
			Time.timeScale = 1f;
			isPause = false;
			isAdsPause = true;
		}
		if (GUI.Button(new Rect(SW * 380f / 1000f, SH * 525f / 1000f, SW * 200f / 1000f, SH * 100f / 1000f), string.Empty, guiSkin.customStyles[1]))
		{
			AudioListener.volume = 1f;
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 2f);
			}
			StartCoroutine(Load());
			isPause = false;
			Application.LoadLevel(Application.loadedLevel);
			// Time.timeScale persists across scene loads, so it has to be reset to 1 here or the
			// next scene would start frozen.
			Time.timeScale = 1f;
			isAdsPause = true;
		}
		if (GUI.Button(new Rect(SW * 380f / 1000f, SH * 670f / 1000f, SW * 200f / 1000f, SH * 100f / 1000f), string.Empty, guiSkin.customStyles[2]))
		{
			audio.PlayOneShot(buttonClick, 2f);
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				AudioListener.volume = 1f;
			}
			StartCoroutine(Load());
			isPause = false;
			Application.LoadLevel(0);
			Time.timeScale = 1f;
			isAdsPause = true;
		}
	}

	/// <summary>
	/// Handles scope display, weapon selection, ammo labels, fire input and the pause button during
	/// live play.
	/// </summary>
	public virtual void DrawGamePlayGUI()
	{
		// TT and GUN scope in to a field of view of 10 with the scope overlay. RL only draws the
		// crosshair and leaves the field of view as it was. Without the scope, the view is 40.
		if (isSnipper)
		{
			if (SelWeapon == WEAPON_TT)
			{
				camera.fieldOfView = 10;
				GUI.DrawTexture(new Rect(0, 0, SW, SH), snipper);
			}
			else if (SelWeapon == WEAPON_GUN)
			{
				camera.fieldOfView = 10;
				GUI.DrawTexture(new Rect(0, 0, SW, SH), snipper);
			}
			else if (SelWeapon == WEAPON_RL)
			{
				GUI.DrawTexture(new Rect(SW / 2.0f - targetPointer.width / 3.7f, SH / 2.0f - targetPointer.height / 3.4f, targetPointer.width / 2, targetPointer.height / 2), targetPointer);
			}
		}
		else
		{
			camera.fieldOfView = 40;
		}
		// GUI.Button is called first so the button is always drawn. The scope toggle itself is
		// ignored until the gun's reload time has passed.
		if (GUI.Button(new Rect(SW - SH * 146f / 1000f, SH * 401f / 1000f, SH * 128f / 1000f, SH * 128f / 1000f), texSnipper, guiSkin.customStyles[5]) && !(Time.time <= timeReload))
		{
			isSnipper = !isSnipper;
		}
		// Turns the controls back on every call. This reverses what DrawPauseDialog and the death
		// screen switch off.
		fpcScript.enabled = true;
		radarScript.enabled = true;
		JoystickBG.SetActive(true);
		JoystickGameObj.SetActive(true);
		touchPad.SetActive(true);
		// Picking TT also drops the scope.
		if (GUI.Button(new Rect(SH * 30f / 1000f, SH * 270f / 1000f, SH * 230f / 1000f, SH * 116f / 1000f), texDifGun, guiSkin.customStyles[5]))
		{
			SelWeapon = WEAPON_TT;
			isSnipper = false;
			changeWeapon();
		}
		if (GUI.Button(new Rect(SH * 30f / 1000f, SH * 575f / 1000f, SH * 230f / 1000f, SH * 116f / 1000f), texSecGun, guiSkin.customStyles[5]))
		{
			SelWeapon = WEAPON_GUN;
			changeWeapon();
		}
		if (GUI.Button(new Rect(SH * 30f / 1000f, SH * 420f / 1000f, SH * 230f / 1000f, SH * 116f / 1000f), texRL, guiSkin.customStyles[5]))
		{
			SelWeapon = WEAPON_RL;
			changeWeapon();
		}
		// Ammo labels: TT rounds against an unlimited reserve, rockets against 12, and gun rounds
		// against the reserve.
		GUI.Label(new Rect(SH * 150f / 1000f, SH * 340f / 1000f, SH * 250f / 1000f, SH * 250f / 1000f), DplayerGunBurst + " / ∞", guiSkin.customStyles[4]);
		GUI.Label(new Rect(SH * 150f / 1000f, SH * 480f / 1000f, SH * 250f / 1000f, SH * 250f / 1000f), counterRL + " / 12", guiSkin.customStyles[4]);
		GUI.Label(new Rect(SH * 130f / 1000f, SH * 645f / 1000f, SH * 250f / 1000f, SH * 250f / 1000f), playerGunBurst + " / " + countReload, guiSkin.customStyles[4]);
		// The && binds first, so the Z key fires on its own. A pointer must be held down inside
		// rectFire to fire.
		if (rectFire.Contains(Input.mousePosition) && Input.GetMouseButton(0) || Input.GetKey(KeyCode.Z))
		{
			istexFire = false;
			// A TT shot needs rounds and no TT clip playing. The fire and reload clips therefore
			// set how quickly shots can follow each other.
			if (SelWeapon == WEAPON_TT && DtimeReload >= 0 && DplayerGunBurst > 0 && !SPlayerProperties.GunTT.animation.isPlaying)
			{
				// Puts this object on the Ignore Raycast layer, which Physics.Raycast skips by
				// default, before the shot's raycast. The TT branch of CameraJerk sets it back to
				// Default.
				gameObject.layer = 1;
				gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
				StartCoroutine(CameraJerk());
			}
			// A gun shot also needs any reload wait to have passed and no gun clip playing.
			if (SelWeapon == WEAPON_GUN && !(Time.time <= timeReload) && countReload >= 0 && playerGunBurst > 0 && !SPlayerProperties.GunMachine.animation.isPlaying)
			{
				gameObject.layer = 1;
				gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
				StartCoroutine(CameraJerk());
			}
			// Rocket shots are spaced by DFireTime. For example, a shot at Time.time 12.7 sets
			// DFireTime to (int)13.7 = 13, so the next shot may come after 13.0, only 0.3 seconds
			// later. With no rockets left, an empty click plays instead.
			if (SelWeapon == WEAPON_RL)
			{
				if (counterRL <= 0 && !(Time.time <= DFireTime))
				{
					DFireTime = (int)(Time.time + 1f);
					if (PlayerPrefs.GetString("SoundOn") == "True")
					{
						AudioSource.PlayClipAtPoint(EmptyBurstSound, transform.position);
					}
				}
				else if (!(Time.time <= DFireTime))
				{
					DFireTime = (int)(Time.time + 1f);
					StartCoroutine(CameraJerk());
				}
			}
			// While input is held, the fire button is drawn 5 pixels up and to the left and
			// slightly larger, as a pressed state.
			if (!istexFire)
			{
				istexFire = true;
				GUI.DrawTexture(new Rect(SW - SH * 237f / 1000f - 5, SH * 700f / 1000f - 5, SH * 236f / 1000f, SH * 236f / 1000f), texFire);
			}
			else
			{
				GUI.DrawTexture(new Rect(SW - SH * 237f / 1000f, SH * 700f / 1000f, SH * 216f / 1000f, SH * 216f / 1000f), texFire);
			}
		}
		else
		{
			istexFire = true;
		}
		if (!istexFire)
		{
			print("Istexfire");
			istexFire = true;
			GUI.DrawTexture(new Rect(SW - SH * 237f / 1000f - 5, SH * 700f / 1000f - 5, SH * 236f / 1000f, SH * 236f / 1000f), texFire);
		}
		else
		{
			GUI.DrawTexture(new Rect(SW - SH * 237f / 1000f, SH * 700f / 1000f, SH * 216f / 1000f, SH * 216f / 1000f), texFire);
		}
		// Once dead, the pause button is neither drawn nor handled.
		if (PlayerProperties.playerHealth <= 0)
		{
			return;
		}
		// Escape also pauses; on Android the back key arrives as Escape. A timeScale of 0 freezes
		// physics, Invoke timers and scaled waits until a dialog button sets it back to 1.
		if (GUI.Button(new Rect(SW * 20f / 1000f, SH * 40f / 1000f, SH * 108f / 1000f, SH * 108f / 1000f), texPause, guiSkin.customStyles[5]) || Input.GetKeyDown(KeyCode.Escape))
		{
			Time.timeScale = 0f;
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 2f);
			}
			isPause = true;
			PlayerPrefs.SetInt("Pause", 1);
			AudioListener.volume = 0f;
			if (isAdsPause)
			{
				PlayerPrefs.SetInt("Pause", 1);
				isAdsPause = false;
			}
		}
	}

	/// <summary>
	/// Fires one shot of the selected weapon. As a coroutine it runs straight through until its
	/// first yield, which only the rocket branch reaches, so gun and TT shots finish within the
	/// StartCoroutine call.
	/// </summary>
	public virtual IEnumerator CameraJerk()
	{
		// Gun trace: the 30th shot takes the magazine from 1 to 0. ReloadWeapon then sets the
		// reserve from 180 to 150, refills the magazine to 30, and blocks firing for about 4
		// seconds.
		if (SelWeapon == WEAPON_GUN)
		{
			SPlayerProperties.GunMachine.animation.Play("Fire");
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				AudioSource.PlayClipAtPoint(FireSound, transform.position);
			}
			if (playerGunBurst > 0)
			{
				playerGunBurst--;
				checkHit();
				// Lifts the character 0.05 above this object's height as a recoil kick.
				character.transform.position = character.transform.position with
				{
					y = transform.position.y + 0.05f
				};
			}
			if (!(Time.time <= timeReload) && playerGunBurst <= 0 && countReload > 0)
			{
				ReloadWeapon();
			}
		}
		if (SelWeapon == WEAPON_TT)
		{
			// Each TT shot refills 8 rounds automatically once they run out, with no reserve to
			// spend.
			DFireTime = (int)(Time.time + 0.5f);
			if (DplayerGunBurst > 0)
			{
				SPlayerProperties.GunTT.animation.Play("TTFire");
				AudioSource.PlayClipAtPoint(TTFireSound, transform.position);
				checkHit();
				character.transform.position = character.transform.position with
				{
					y = transform.position.y
				};
				DplayerGunBurst--;
				if (DplayerGunBurst <= 0)
				{
					ReloadWeapon();
				}
			}
			gameObject.layer = 2;
			gameObject.layer = LayerMask.NameToLayer("Default");
		}
		if (SelWeapon == WEAPON_RL)
		{
			// The rocket copy takes its pose from the held rlRocket and is pushed in this object's
			// local space, mostly forward (z 5000) with slight left and upward components.
			rocket.rigidbody.isKinematic = false;
			counterRL--;
			prefebRLPartical.gameObject.SetActive(true);
			firedRocket = (GameObject)Instantiate(rlRocket, rlRocket.transform.position, rlRocket.transform.rotation);
			firedRocket.rigidbody.AddForce(transform.TransformDirection(new Vector3(-75f, 75f, 5000f)));
			character.transform.position = character.transform.position with
			{
				y = transform.position.y + 0.035f
			};
			if (rlGunBurst > 0)
			{
				checkHit();
				print("true");
				rlGunBurst--;
			}
			// With rlGunBurst at 1, every shot reaches this point. The held rocket is hidden for
			// one second and then shown again.
			if (rlGunBurst <= 0)
			{
				rlRocket.gameObject.SetActive(false);
				ReloadWeapon();
				rocket.rigidbody.isKinematic = true;
				yield return new WaitForSeconds(1f);
				rlRocket.gameObject.SetActive(true);
			}
			// This runs after the one-second wait. When the last rocket is gone, it hides the held
			// rocket again after it was just shown, so it ends up hidden.
			if (counterRL == 0)
			{
				rlRocket.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Hides all three weapon models and then shows the selected one. RL is shown at once. TT and
	/// GUN are only shown after timeReload has passed, so switching to them during a gun reload
	/// leaves no weapon visible. The choice is saved as SelectedGun 1 or 2.
	/// </summary>
	public virtual void changeWeapon()
	{
		SPlayerProperties.GunTT.SetActive(false);
		SPlayerProperties.GunMachine.SetActive(false);
		SPlayerProperties.RL.SetActive(false);
		isRL = false;
		if (SelWeapon == WEAPON_RL)
		{
			isRL = true;
			SPlayerProperties.RL.SetActive(true);
		}
		if (SelWeapon == WEAPON_TT && !(Time.time <= timeReload))
		{
			PlayerPrefs.SetInt("SelectedGun", 1);
			PlayerPrefs.Save();
			SPlayerProperties.GunTT.SetActive(true);
		}
		if (SelWeapon == WEAPON_GUN && !(Time.time <= timeReload))
		{
			PlayerPrefs.SetInt("SelectedGun", 2);
			PlayerPrefs.Save();
			SPlayerProperties.GunMachine.SetActive(true);
		}
	}

	/// <summary>
	/// Refills only the selected weapon. The gun takes a full 30 from the reserve however much is
	/// left. From the default 180, six reloads reach exactly 0, after which CameraJerk stops
	/// reloading.
	/// </summary>
	public virtual void ReloadWeapon()
	{
		if (SelWeapon == WEAPON_GUN)
		{
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				AudioSource.PlayClipAtPoint(ReloadSound, transform.position);
			}
			SPlayerProperties.GunMachine.animation.Play("Reload");
			timeReload = (int)(Time.time + 4f);
			isReloadSec = true;
			countReload -= 30;
			playerGunBurst = 30;
		}
		if (SelWeapon == WEAPON_TT)
		{
			SPlayerProperties.GunTT.animation.Play("TTReload");
			DplayerGunBurst = 8;
		}
		if (SelWeapon == WEAPON_RL)
		{
			prefebRLPartical.gameObject.SetActive(false);
			rlGunBurst = 1;
		}
	}

	/// <summary>
	/// Reads the stored hit, so it only applies right after checkHit. It also sets isHeli_Destroy,
	/// which lets Heli_2Active, run from Update, show Heli_2.
	/// </summary>
	public virtual void heli11Hit()
	{
		explosion = (GameObject)Instantiate(HeliExplosion, hit.point, transform.rotation);
		Destroy(explosion, 2f);
		hit.collider.gameObject.SetActive(false);
		isHeli_Destroy = true;
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			AudioSource.PlayClipAtPoint(Bomb, transform.position);
		}
	}

	public virtual void heli2Hit()
	{
		explosion = (GameObject)Instantiate(HeliExplosion, hit.point, transform.rotation);
		Destroy(explosion, 2f);
		hit.collider.gameObject.SetActive(false);
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			AudioSource.PlayClipAtPoint(Bomb, transform.position);
		}
	}

	public virtual void Heli_2Active()
	{
		if (isHeli_Destroy)
		{
			Heli_2.SetActive(true);
		}
	}

	/// <summary>
	/// Swaps the hit object for the destroyed factory, hides the intact Factory, and starts the
	/// large fire.
	/// </summary>
	public virtual void factoryhit()
	{
		explosion = (GameObject)Instantiate(factoryExplosion, hit.point, transform.rotation);
		Destroy(explosion, 2f);
		hit.collider.gameObject.SetActive(false);
		Destroy_Factory.SetActive(true);
		Factory.SetActive(false);
		largefireins.SetActive(true);
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			AudioSource.PlayClipAtPoint(Bomb, transform.position);
		}
	}

	/// <summary>
	/// This handler and the truck and f16 handlers below follow one pattern: an explosion at the
	/// hit point for 2 seconds, the hit object deactivated, and its destroyed counterpart
	/// activated.
	/// </summary>
	public virtual void carhit()
	{
		explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);
		Destroy(explosion, 2f);
		hit.collider.gameObject.SetActive(false);
		destroyed_mrap_cougar4x4_veh.SetActive(true);
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			AudioSource.PlayClipAtPoint(Bomb, transform.position);
		}
	}

	public virtual void car1hit()
	{
		explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);
		Destroy(explosion, 2f);
		hit.collider.gameObject.SetActive(false);
		destroyed_mrap_cougar4x4_veh1.SetActive(true);
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			AudioSource.PlayClipAtPoint(Bomb, transform.position);
		}
	}

	public virtual void truckhit()
	{
		explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);
		Destroy(explosion, 2f);
		hit.collider.gameObject.SetActive(false);
		destroyed_3ds_file.SetActive(true);
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			AudioSource.PlayClipAtPoint(Bomb, transform.position);
		}
	}

	public virtual void truck1hit()
	{
		explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);
		Destroy(explosion, 2f);
		hit.collider.gameObject.SetActive(false);
		destroyed_3ds_file1.SetActive(true);
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			AudioSource.PlayClipAtPoint(Bomb, transform.position);
		}
	}

	public virtual void f16hit1()
	{
		explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);
		Destroy(explosion, 2f);
		hit.collider.gameObject.SetActive(false);
		destroyed_f16a.SetActive(true);
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			AudioSource.PlayClipAtPoint(Bomb, transform.position);
		}
	}

	public virtual void f16hit2()
	{
		explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);
		Destroy(explosion, 2f);
		hit.collider.gameObject.SetActive(false);
		destroyed_f16b.SetActive(true);
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			AudioSource.PlayClipAtPoint(Bomb, transform.position);
		}
	}

	public virtual void f16hit3()
	{
		explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);
		Destroy(explosion, 2f);
		hit.collider.gameObject.SetActive(false);
		destroyed_f16c.SetActive(true);
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			AudioSource.PlayClipAtPoint(Bomb, transform.position);
		}
	}

	public virtual void f16hit4()
	{
		explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);
		Destroy(explosion, 2f);
		hit.collider.gameObject.SetActive(false);
		destroyed_f16d.SetActive(true);
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			AudioSource.PlayClipAtPoint(Bomb, transform.position);
		}
	}

	/// <summary>
	/// Explosion and sound only. The hit object is left as it is.
	/// </summary>
	public virtual void Untaggedhit()
	{
		explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);
		Destroy(explosion, 2f);
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			AudioSource.PlayClipAtPoint(Bomb, transform.position);
		}
	}

	/// <summary>
	/// Casts a ray through the viewport centre, where the crosshair is drawn. On a miss it returns
	/// before enemyPower or enemyPowers change.
	/// </summary>
	public virtual void checkHit()
	{
		Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f));
		if (!Physics.Raycast(ray, out hit))
		{
			return;
		}
		// The first hit on an object starts from 2. For rifle-type handlers, hit one takes it from
		// 2 to 1 and hit two from 1 to 0, a kill that resets it to 2.
		enemyPower = enemyPowers.GetValueOrDefault(hit.collider.gameObject, 2);
		if (SelWeapon == WEAPON_TT || SelWeapon == WEAPON_GUN)
		{
			Debug.DrawLine(transform.position, hit.point, Color.red);
			string tag = hit.collider.tag;
			if (tag == "StaticEnemyRifle")
			{
				HitStaticEnemyRifle();
			}
			else if (tag == "StaticEnemyGun")
			{
				HitStaticEnemyGun();
			}
			else if (tag == "PatrolEnemy")
			{
				// Patrol enemies take the same damage and death handling as rifle enemies.
				HitStaticEnemyRifle();
			}
			else if (tag == "SniperLyingEnemy")
			{
				HitSniperLyingEnemy();
			}
			else if (tag == "SniperEnemy")
			{
				HitSniperEnemy();
			}
			else if (tag == "ParachuteEnemy")
			{
				HitParachuteEnemy();
			}
			else if (tag == "Metal")
			{
				Destroy(Instantiate(metalEffect, hit.point, transform.rotation), 1f);
				AudioSource.PlayClipAtPoint(metalSound, transform.position);
			}
			else if (tag == "TankBody")
			{
				Destroy(Instantiate(metalEffect, hit.point, transform.rotation), 1f);
				audio.PlayOneShot(metalSound, 2f);
				AudioSource.PlayClipAtPoint(metalSound, transform.position);
			}
			else if (tag == "Concrete")
			{
				Destroy(Instantiate(concreteEffect, hit.point, transform.rotation), 0.7f);
				audio.PlayOneShot(concreteSound, 2f);
				AudioSource.PlayClipAtPoint(concreteSound, transform.position);
			}
			else if (tag == "Building")
			{
				Destroy(Instantiate(concreteEffect, hit.point, transform.rotation), 0.7f);
				audio.PlayOneShot(concreteSound, 2f);
				AudioSource.PlayClipAtPoint(concreteSound, transform.position);
			}
			else if (tag == "Dirt")
			{
				Destroy(Instantiate(dirtEffect, hit.point, transform.rotation), 1f);
				audio.PlayOneShot(dirtSound, 2f);
				AudioSource.PlayClipAtPoint(dirtSound, transform.position);
			}
			else if (tag == "Health")
			{
				// Health is set just below 1000, so OnGUI's exact-1000 branch is skipped and the
				// bar follows the live value.
				PlayerProperties.playerHealth = 999.9999f;
				hit.collider.gameObject.SetActive(false);
			}
		}
		// Writes the changed power back, including the reset value of 2 stored under an enemy that
		// has just been destroyed.
		enemyPowers[hit.collider.gameObject] = enemyPower;
		// Rocket shots get a second tag pass. Patrol enemies take 2 power at once, and dirt, metal
		// and concrete get an explosion. Other tags only keep their stored power.
		if (SelWeapon != WEAPON_RL)
		{
			return;
		}
		Debug.DrawLine(transform.position, hit.point, Color.red);
		string tag2 = hit.collider.tag;
		if (tag2 == "PatrolEnemy")
		{
			HitStaticEnemyRifle_RL();
		}
		else if (tag2 == "Dirt")
		{
			Untaggedhit();
		}
		else if (tag2 == "Metal")
		{
			Untaggedhit();
		}
		else if (tag2 == "Concrete")
		{
			Untaggedhit();
		}
		enemyPowers[hit.collider.gameObject] = enemyPower;
	}

	public virtual void CheckpointClear()
	{
	}

	/// <summary>
	/// Takes 2 power, so one rocket kills at the default power. The check uses &lt;= 0 because the
	/// value can jump below zero.
	/// </summary>
	public virtual void HitSniperEnemy_RL()
	{
		Destroy(Instantiate(bloodEffect, hit.point, transform.rotation), 0.5f);
		enemyPower -= 2;
		if (enemyPower <= 0)
		{
			hit.collider.enabled = false;
			audio.PlayOneShot(enemyDie1, 2f);
			explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);
			Destroy(explosion, 2f);
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				AudioSource.PlayClipAtPoint(Bomb, transform.position);
			}
			PlayAudioClip(enemyDie2, hit.point, 1f, 15f);
			// Destroy takes effect at the end of the frame, so the object's transform can still be
			// read on the next line to orient the ragdoll.
			Destroy(hit.collider.gameObject);
			Destroy(Instantiate(enemyRegdollPrefab, hit.point, hit.collider.gameObject.transform.rotation), 5f);
			enemyPower = 2;
		}
	}

	public virtual void HitStaticEnemyRifle_RL()
	{
		Destroy(Instantiate(bloodEffect, hit.point, transform.rotation), 0.5f);
		enemyPower -= 2;
		if (enemyPower <= 0)
		{
			hit.collider.enabled = false;
			explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);
			Destroy(explosion, 2f);
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				AudioSource.PlayClipAtPoint(Bomb, transform.position);
			}
			// Random.Range with int bounds excludes the maximum, so this picks 0 or 1 and chooses
			// one of two death clips with equal odds.
			if (UnityEngine.Random.Range(0, 2) == 1)
			{
				PlayAudioClip(enemyDie1, hit.point, 1f, 15f);
				hit.collider.gameObject.animation["Daying_on_back"].layer = 3;
				hit.collider.animation["Daying_on_back"].speed = 0.5f;
				hit.collider.gameObject.animation.Play("Daying_on_back");
				// Freezing the rigidbody stops physics from moving the body while the death clip
				// plays. The delayed Destroy gives the clip time to finish.
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				Destroy(hit.collider.gameObject, 2.3f);
			}
			else
			{
				PlayAudioClip(enemyDie2, hit.point, 1f, 25f);
				hit.collider.gameObject.animation["Daying_on_belt"].layer = 4;
				hit.collider.animation["Daying_on_back"].speed = 0.4f;
				hit.collider.gameObject.animation.Play("Daying_on_belt");
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				Destroy(hit.collider.gameObject, 3.55f);
			}
			enemyPower = 2;
		}
	}

	/// <summary>
	/// Takes one power per bullet. The check is == 0, so at the default of 2 the second hit kills.
	/// </summary>
	public virtual void HitStaticEnemyRifle()
	{
		Destroy(Instantiate(bloodEffect, hit.point, transform.rotation), 0.5f);
		enemyPower--;
		if (enemyPower == 0)
		{
			hit.collider.enabled = false;
			if (UnityEngine.Random.Range(0, 2) == 1)
			{
				PlayAudioClip(enemyDie1, hit.point, 1f, 15f);
				hit.collider.gameObject.animation["Daying_on_back"].layer = 3;
				hit.collider.animation["Daying_on_back"].speed = 0.5f;
				hit.collider.gameObject.animation.Play("Daying_on_back");
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				Destroy(hit.collider.gameObject, 2.3f);
			}
			else
			{
				PlayAudioClip(enemyDie2, hit.point, 1f, 25f);
				hit.collider.gameObject.animation["Daying_on_belt"].layer = 4;
				hit.collider.animation["Daying_on_back"].speed = 0.4f;
				hit.collider.gameObject.animation.Play("Daying_on_belt");
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				Destroy(hit.collider.gameObject, 3.55f);
			}
			enemyPower = 2;
		}
	}

	/// <summary>
	/// Same flow as the rifle handler, using the MG_ death clips.
	/// </summary>
	public virtual void HitStaticEnemyGun()
	{
		Destroy(Instantiate(bloodEffect, hit.point, transform.rotation), 0.5f);
		enemyPower--;
		if (enemyPower == 0)
		{
			hit.collider.enabled = false;
			audio.PlayOneShot(enemyDie1, 2f);
			if (UnityEngine.Random.Range(0, 2) == 1)
			{
				PlayAudioClip(enemyDie1, hit.point, 1f, 15f);
				hit.collider.gameObject.animation["MG_Die_on_back"].layer = 3;
				hit.collider.animation["MG_Die_on_back"].speed = 0.5f;
				hit.collider.gameObject.animation.Play("MG_Die_on_back");
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				Destroy(hit.collider.gameObject, 2.3f);
			}
			else
			{
				PlayAudioClip(enemyDie2, hit.point, 1f, 25f);
				hit.collider.gameObject.animation["MG_Die_on_belt"].layer = 4;
				hit.collider.animation["MG_Die_on_belt"].speed = 0.8f;
				hit.collider.gameObject.animation.Play("MG_Die_on_belt");
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				Destroy(hit.collider.gameObject, 3.55f);
			}
			enemyPower = 2;
		}
	}

	/// <summary>
	/// A single death clip, played slowly, with the body removed after 2 seconds.
	/// </summary>
	public virtual void HitSniperLyingEnemy()
	{
		Destroy(Instantiate(bloodEffect, hit.point, transform.rotation), 0.5f);
		enemyPower--;
		if (enemyPower == 0)
		{
			hit.collider.enabled = false;
			audio.PlayOneShot(enemyDie1, 2f);
			PlayAudioClip(enemyDie1, hit.point, 1f, 15f);
			hit.collider.gameObject.animation["Daying_lying"].layer = 3;
			hit.collider.animation["Daying_lying"].speed = 0.2f;
			hit.collider.gameObject.animation.Play("Daying_lying");
			hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			Destroy(hit.collider.gameObject, 2f);
			enemyPower = 2;
		}
	}

	/// <summary>
	/// Swaps the enemy for a ragdoll that is removed after 5 seconds.
	/// </summary>
	public virtual void HitSniperEnemy()
	{
		Destroy(Instantiate(bloodEffect, hit.point, transform.rotation), 0.5f);
		enemyPower--;
		if (enemyPower == 0)
		{
			hit.collider.enabled = false;
			audio.PlayOneShot(enemyDie1, 2f);
			PlayAudioClip(enemyDie2, hit.point, 1f, 15f);
			Destroy(hit.collider.gameObject);
			Destroy(Instantiate(enemyRegdollPrefab, hit.point, hit.collider.gameObject.transform.rotation), 5f);
			enemyPower = 2;
		}
	}

	/// <summary>
	/// The squat death clip is removed after 1.2 seconds, quicker than the 2.5 seconds of the
	/// back-death clip.
	/// </summary>
	public virtual void HitParachuteEnemy()
	{
		Destroy(Instantiate(bloodEffect, hit.point, transform.rotation), 0.5f);
		enemyPower--;
		if (enemyPower == 0)
		{
			hit.collider.enabled = false;
			audio.PlayOneShot(enemyDie1, 2f);
			if (UnityEngine.Random.Range(0, 2) == 1)
			{
				PlayAudioClip(enemyDie1, hit.point, 1f, 15f);
				hit.collider.gameObject.animation["Daying_on_back"].layer = 3;
				hit.collider.animation["Daying_on_back"].speed = 0.5f;
				hit.collider.gameObject.animation.Play("Daying_on_back");
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				Destroy(hit.collider.gameObject, 2.5f);
			}
			else
			{
				PlayAudioClip(enemyDie2, hit.point, 1f, 25f);
				hit.collider.gameObject.animation["Daying_squat"].layer = 4;
				hit.collider.animation["Daying_squat"].speed = 0.8f;
				hit.collider.gameObject.animation.Play("Daying_squat");
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				Destroy(hit.collider.gameObject, 1.2f);
			}
			enemyPower = 2;
		}
	}

	public virtual void HitTank()
	{
	}

	/// <summary>
	/// Spawns smoke and fire at the hit object's own transform, not at the hit point. Neither
	/// instance is destroyed here.
	/// </summary>
	public virtual void BuildingFire()
	{
		Instantiate(prefabBuildingSmoke, hit.collider.transform.position, hit.collider.transform.rotation);
		Instantiate(prefabBuildingFire, hit.collider.transform.position, hit.collider.transform.rotation);
	}

	public virtual void ActivateNextZombiesCollection()
	{
		collectionActivation = true;
		zombieActive = false;
	}

	/// <summary>
	/// Sets the flag and schedules itself every 15 seconds, starting 1 second after Start. This
	/// class never clears the flag.
	/// </summary>
	public virtual void ForBirdsAudio()
	{
		isPlayBirdsAudio = true;
		Invoke("ForBirdsAudio", 15f);
	}

	public virtual void ForCrowAudio()
	{
		isPlayCrowAudio = true;
		Invoke("ForCrowAudio", 20f);
	}

	public virtual void ForWindCrossingAudio()
	{
		isPlayWindCrossingAudio = true;
		Invoke("ForWindCrossingAudio", 9f);
	}

	/// <summary>
	/// Zero health makes OnGUI show the game-over screen on its next call.
	/// </summary>
	public virtual void GameEndWrongly()
	{
		PlayerProperties.playerHealth = 0;
	}

	public virtual void LevelExplosionTrue()
	{
		isPlayLevelExplosion = true;
	}

	/// <summary>
	/// Spawns the blast and three trucks once at their marker transforms, 5 seconds after Start.
	/// </summary>
	public virtual void Blasta()
	{
		Instantiate(Blast, BlastPos.transform.position, BlastPos.transform.rotation);
		Instantiate(Truck1, TruckPos1.transform.position, TruckPos1.transform.rotation);
		Instantiate(Truck2, TruckPos2.transform.position, TruckPos2.transform.rotation);
		Instantiate(Truck3, TruckPos3.transform.position, TruckPos3.transform.rotation);
	}

	public virtual void Blastab()
	{
		Instantiate(Blastaa, BlastPosa.transform.position, BlastPosa.transform.rotation);
	}

	public virtual void Blastabc()
	{
		Instantiate(Blastabb, BlastPosab.transform.position, BlastPosab.transform.rotation);
	}

	public virtual void Blastabcd()
	{
		Instantiate(Blastabcc, BlastPosabc.transform.position, BlastPosabc.transform.rotation);
	}

	/// <summary>
	/// Plays the clip from a temporary object at the given position. minDistance sets how far it
	/// stays at full volume. The clip also plays again through this object's own AudioSource at
	/// volume scale 2. The temporary object is destroyed after clip.length seconds.
	/// </summary>
	public virtual AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume, float distance)
	{
		GameObject audioObject = new GameObject("One shot audio");
		audioObject.transform.position = position;
		AudioSource audioSource = (AudioSource)audioObject.AddComponent(typeof(AudioSource));
		audioSource.clip = clip;
		audioSource.volume = volume;
		audioSource.minDistance = distance;
		audioSource.Play();
		audio.PlayOneShot(clip, 2f);
		Destroy(audioObject, clip.length);
		return audioSource;
	}

	/// <summary>
	/// Shows the device's large activity indicator. Callers start this coroutine just before
	/// loading a scene, so the indicator appears while the new scene loads.
	/// </summary>
	public virtual IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0f);
	}

	public virtual void Main()
	{
	}
}
