/*
 * Tests the menu scene's ad banner, its music setting and its first helicopter wave. Each test
 * starts the game through Play, steps frames, and checks console output, activity, positions and
 * facing. Formation finds which run of HeliSpawn points the five helicopters occupy, and Reaches
 * steps frames until that run passes a test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void BannerShowsOnlyWhenBannerHideIsOne()
	{
		var console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Start("0", "BannerHide=1");
			Assert.Contains("Banner banner for ad unit YOUR_ADMOB_BANNER_AD_UNIT_ID shown at the bottom", output.ToString());
			// Clearing the buffer leaves only the second start's output for the exact match below.
			output.GetStringBuilder().Clear();
			Start("0", "BannerHide=0");
			Assert.Equal("Ad: Banner banner for ad unit YOUR_ADMOB_BANNER_AD_UNIT_ID destroyed" + Environment.NewLine, output.ToString());
		}
		finally
		{
			Console.SetOut(console);
		}
	}

	[Fact]
	public void WaveOneAppearsFliesToSpawnPointsHoversAndFliesOn()
	{
		Start("0");
		var menu = Get<HeliInstantiateMenu>();
		var helis = menu.wayPoint1;
		// The first formation begins at HeliSpawn[1], so helicopter k heads for point 1 + k.
		Vector3 Spawn(int k) => menu.HeliSpawn[1 + k].transform.position;
		Do("wait 1.9");
		Assert.All(helis, h => Assert.False(h.activeSelf));
		Do("wait 0.2");
		var before = helis.Select((h, k) => Vector3.Distance(h.transform.position, Spawn(k))).ToArray();
		Do("");
		for (int k = 0; k < 5; k++)
		{
			Assert.True(helis[k].activeSelf);
			// One frame at 30 per second must bring each helicopter 25/30 units closer, a speed of
			// 25 units per second.
			Assert.Equal(before[k] - 25f / 30f, Vector3.Distance(helis[k].transform.position, Spawn(k)), 3);
		}
		Do("wait 0.5");
		// A dot product above 0.999 means each nose points within about 2.6 degrees of its spawn
		// point.
		Assert.All(helis.Select((h, k) => Vector3.Dot(h.transform.forward, (Spawn(k) - h.transform.position).normalized)), d => Assert.True(d > 0.999f));
		Do("wait 2.5");
		Assert.Equal(1, Formation(menu));
		Do("wait 3");
		// It is still at formation 1 three seconds later, so the wave hovers before it moves on.
		Assert.Equal(1, Formation(menu));
		Assert.True(Reaches(menu, r => r != 1));
	}

	[Fact]
	public void MusicOffMutesEveryWaveOneHelicopter()
	{
		Start("0", "MusicOn=False");
		Do("wait 2.1");
		Assert.All(Get<HeliInstantiateMenu>().wayPoint1, h => Assert.False(((AudioSource)h.GetComponent(typeof(AudioSource))).enabled));
		Start("0");
		Do("wait 2.1");
		Assert.All(Get<HeliInstantiateMenu>().wayPoint1, h => Assert.True(((AudioSource)h.GetComponent(typeof(AudioSource))).enabled));
	}

	[Fact]
	public void ResetFliesTheWaveBackToItsFirstSpawnPoints()
	{
		Start("0");
		var menu = Get<HeliInstantiateMenu>();
		// Waits until the wave has left formation 1; the 8 seconds given to Reset are 240 frames.
		Assert.True(Reaches(menu, r => r != 1));
		menu.Reset();
		Assert.True(Reaches(menu, r => r == 1, 8f));
	}

	[Fact]
	public void WaveOneIsClearedOnlyWhenAllFiveAreDownAndWaveTwoClearingRemovesIt()
	{
		Start("0");
		var menu = Get<HeliInstantiateMenu>();
		var helis = menu.wayPoint1;
		Assert.True(Reaches(menu, r => true));
		// With one of five down, the wave is not cleared, and the other four turn to face the
		// player's new position.
		helis[0].SetActive(false);
		Do("wait 1.5");
		menu.Player.transform.position = new Vector3(200, 0, 0);
		Do("wait 3");
		Assert.All(helis.Skip(1), h => Assert.True(Vector3.Dot(h.transform.forward, (menu.Player.transform.position - h.transform.position).normalized) > 0.99f));
		foreach (var heli in helis)
			heli.SetActive(false);
		Do("wait 1.1");
		// Two inactive wrecks make wave two already shot down when heliTwo runs.
		menu.wayPoint2 = new[] { Wreck("HeliTwo1"), Wreck("HeliTwo2") };
		menu.StartCoroutine(menu.heliTwo());
		Do("wait 1.1");
		Assert.All(helis, h => Assert.DoesNotContain(h, Engine.scene));
	}

	// A wave-two helicopter already shot down, with the smoke and fire its move turns on.
	static GameObject Wreck(string name)
	{
		var heli = new GameObject(name);
		heli.SetActive(false);
		foreach (var part in new[] { "Detailed Smoke", "Fire1" })
			new GameObject(part).transform.parent = heli.transform;
		return heli;
	}

	// The spawn point r where the five helicopters stand at HeliSpawn[r..r+4], if they do.
	static int? Formation(HeliInstantiateMenu menu) =>
		Enumerable.Range(0, 10).Cast<int?>().FirstOrDefault(r =>
			menu.wayPoint1.Select((h, k) => h.transform.position == menu.HeliSpawn[r.Value + k].transform.position).All(at => at));

	// Plays frames until the wave stands in a formation that is wanted.
	static bool Reaches(HeliInstantiateMenu menu, Func<int, bool> wanted, float seconds = 30f)
	{
		// Plays seconds * 30 frames and returns false if the wanted formation never appears in
		// that time.
		for (int frame = 0; frame < seconds * 30; frame++)
		{
			Do("");
			// A null Formation, where the helicopters are between points, never matches, even when
			// wanted accepts every r.
			if (Formation(menu) is int r && wanted(r))
				return true;
		}
		return false;
	}
}
