/*
 * Tests load the fight or menu scene under chosen prefs and check its visual and sound effects:
 * which arena object is active, the ring texture, the light and impact forces, footsteps, the
 * break animation, logo scaling, the menu fighter's punches and the button click sound.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static TestGame;

public class SceneEffectsTests
{
	/// <summary>
	/// Starts a fresh game, sets `LastScene` and an optional pref, loads the fight and steps twice
	/// before the checks.
	/// </summary>
	static void Fight(int lastScene, string key = null, int value = 0)
	{
		Program.Start(NoServer);
		PlayerPrefs.SetInt("LastScene", lastScene);
		if (key != null) PlayerPrefs.SetInt(key, value);
		SceneManager.LoadScene("Fight");
		Engine.Step();
		Engine.Step();
	}

	static string[] Arenas()
	{
		// `Find` is tested before `activeSelf`, because some arenas may be absent from the scene.
		return new[] { "GYMArena", "SmallArena", "MediumArena", "BigArena", "ChallangeRing" }.Where(n => Find(n) && Find(n).activeSelf).ToArray();
	}

	[Fact]
	public void TheArenaFollowsTheMode()
	{
		// Mode 10 with Arena 2 gives the medium arena with Ring3, normal sound and no gym sound
		// object.
		Fight(10, "Arena", 2);
		Assert.Equal(new[] { "MediumArena" }, Arenas());
		Assert.Equal("Ring3", Get<ArenaScript>("Arena").RingMaterial.mainTexture.name);
		Assert.True(Find("NormalSound").activeSelf);
		Assert.False(Find("GymSound"));

		Fight(10, "Arena", 0);
		Assert.Equal(new[] { "GYMArena" }, Arenas());
		Assert.True(Find("GymSound").activeSelf);
		// The gym and the small arena draw either of their two rings.
		foreach (int arena in new[] { 0, 1 })
		{
			Do("pref Arena " + arena);
			// Twenty reloads per arena should draw both of its rings, and only Ring1 and Ring5 may
			// appear.
			string[] rings = Enumerable.Range(0, 20).Select(i => { Do("scene Fight", "wait 0.02"); return Get<ArenaScript>("Arena").RingMaterial.mainTexture.name; }).ToArray();
			Assert.Equal(new[] { "Ring1", "Ring5" }, rings.Distinct().OrderBy(n => n));
		}

		// Mode 2 with tournament stage 2 gives the big arena with Ring5.
		Fight(2, "TournamentStage", 2);
		Assert.Equal(new[] { "BigArena" }, Arenas());
		Assert.Equal("Ring5", Get<ArenaScript>("Arena").RingMaterial.mainTexture.name);

		// Mode 50 gives the challenge ring with Ring0, no coach and the arena script disabled.
		Fight(50);
		Assert.Equal(new[] { "ChallangeRing" }, Arenas());
		Assert.Equal("Ring0", Get<ArenaScript>("Arena").RingMaterial.mainTexture.name);
		Assert.False(Find("CoachP1"));
		Assert.False(Get<ArenaScript>("Arena").enabled);
		NoErrors();
	}

	[Fact]
	public void TheFightSceneEffectsRun()
	{
		Fight(1);
		GameObject light = Find("Light");
		Assert.NotEqual(Quaternion.identity, light.transform.rotation);
		// The head impact pushes 50 along z, while the body impact pushes nothing.
		Assert.Equal(50, Get<Rigidbody>("ImpactHead").force.z);
		Assert.Equal(0, Get<Rigidbody>("ImpactBody").force.z);

		Get<PlayerMovement>("GameLogic").PlayerForward();
		Engine.Run(0.5f);
		Assert.Contains(Get<AudioSource>("Player1").Played, clip => clip.name == "Step");

		Assert.False(Get<Animator>("Player1").GetBool("Break"));
		// Placing Player2 0.5 units ahead of Player1 on z is close enough to set Break on the next
		// step.
		Find("Player2").transform.position = Find("Player1").transform.position + new Vector3(0, 0, 0.5f);
		Engine.Step();
		Assert.True(Get<Animator>("Player1").GetBool("Break"));
		NoErrors();
	}

	[Fact]
	public void TheMenuEffectsRun()
	{
		Program.Start(NoServer);
		// A 2000 by 1000 screen has aspect 2, so the logo's x scale is 1.778 / 2 ≈ 0.889.
		Scenes.ScreenWidth = 2000;
		Scenes.ScreenHeight = 1000;
		SceneManager.LoadScene("Menu");
		Engine.Step();
		// 16:9 over 2:1.
		Assert.Equal(0.889f, Find("Logo").transform.localScale.x, 3);

		Engine.Run(4.5f);
		// Within 4.5 seconds the menu fighter throws exactly two left punches.
		Assert.Equal(2, Get<Animator>("MenuFighter").Played.Count(s => s == "LeftPunch"));

		Do("click ButtonSound SucessSound");
		Assert.Equal("Click", Get<AudioSource>("ButtonSound").Played.Single().name);
	}
}
