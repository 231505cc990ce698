/*
 * Restarts the example with argument strings after clearing stored preferences, the clock, audio
 * volume and static flags. It then drives the game with input lines and looks up scene objects or
 * drawn GUI items.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays a level through the example's own start and input, as a player would, from a fresh game.
public abstract class Play
{
	protected static void Start(params string[] args)
	{
		PlayerPrefs.DeleteAll();
		Time.time = 0f;
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		PlayerFire1.isPause = PlayerFire1.maxdie = false;
		SniperEnemyAI.enemiesStop = MIniTanksBulletCollision.isDrawBloodTexture = false;
		Program.Start(args);
		// One frame is played so that the objects created at start exist before a test looks them
		// up.
		Do("");
	}

	protected static void Do(params string[] lines)
	{
		foreach (var line in lines)
			Program.Play(line);
	}

	protected static void Hold(string key, float seconds) => Do(Enumerable.Repeat(key, (int)(seconds * 30)).ToArray());

	protected static T Get<T>() where T : Component =>
		Engine.scene.Select(g => (T)g.GetComponent(typeof(T))).First(c => c != null);

	protected static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name);

	protected static bool Shows(string name) => GUI.drawn.Any(d => d.name == name);
}
