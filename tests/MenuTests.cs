/*
 * Tests drive the menu scene through the test helpers and assert on the results: player prefs,
 * which scene objects are active, `Time.timeScale`, the ad zones shown and what the progress
 * server received. Most tests call `Program.Start` (directly or through `Load`), then run shell
 * commands with `Do` and step engine time. `NoErrors` at the end of each test fails it if the
 * engine logged any error along the way. Tests share one static world, so each one starts the game
 * again before it sets prefs.
 */
using System;
using System.IO;
using System.Linq;
using ProgressServerStandIn;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using static TestGame;

/// <summary>The menus as the menu scene joins their scripts: pause, store links, pro intro, promo banner, gold, ads, the progress server.</summary>
public class MenuTests
{
	/// <summary>
	/// Reads the Android secure-settings `android_id`, which is the key the progress server files
	/// this device's uploaded progress under.
	/// </summary>
	static string DeviceId()
	{
		return new AndroidJavaClass("android.provider.Settings$Secure").CallStatic<string>("getString", null, "android_id");
	}

	/// <summary>
	/// Sums the three item prefs, so a reward that adds to any one of them raises this total by
	/// one.
	/// </summary>
	static int Items()
	{
		return PlayerPrefs.GetInt("PowerUps") + PlayerPrefs.GetInt("Perks") + PlayerPrefs.GetInt("BoostPool");
	}

	[Fact]
	public void FirstLaunchPostsProgressAndDownloadsItBack()
	{
		// Unregistered with no server, the game starts and the next launch registers again.
		Program.Start(NoServer);
		Engine.Step();
		// With the post failed, `FirstTimeUpload` stays 0 and the downloading panel is hidden
		// again, so the next launch takes the first-launch path once more.
		Assert.Equal(0, PlayerPrefs.GetInt("FirstTimeUpload"));
		Assert.False(Find("Downloading").activeSelf);
		Assert.True(Get<FirstTimeStartGame>("AndroidID").enabled);

		using var server = new ProgressServer();
		Program.Start(server.Address);
		// Forces the first-launch path whatever `Program.Start` left in this pref.
		PlayerPrefs.SetInt("FirstTimeUpload", 0);
		PlayerPrefs.SetInt("Gold", 120);
		PlayerPrefs.SetInt("Perks", 3);
		Do("scene Menu");
		// The upload is eight key/value pairs joined by slashes in a fixed order, so Gold 120 and
		// Perks 3 appear in their own slots and every other value is 0.
		Assert.Equal("Gold/120/PowerUps/0/Perks/3/BoostPool/0/CareerStage/0/Training/0/SkillPoints/0/Champion/0/", server.ProgressOf(DeviceId()));
		Assert.True(Find("Downloading").activeSelf);
		Assert.False(Get<FirstTimeStartGame>("AndroidID").enabled);

		// Overwriting Gold locally and stepping shows that the download replaces local prefs: Gold
		// goes back to the server's 120 and the first-upload flag is set to 1.
		PlayerPrefs.SetInt("Gold", 7);
		Engine.Step();
		Assert.Equal(120, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(3, PlayerPrefs.GetInt("Perks"));
		Assert.Equal(1, PlayerPrefs.GetInt("FirstTimeUpload"));
		Assert.False(Find("Downloading").activeSelf);
		Assert.True(Get<FirstTimeStartGame>("AndroidID").enabled);
		NoErrors();
	}

	[Fact]
	public void LaterLaunchPostsAnUpdateAndHidesDownloadingAtOnce()
	{
		using var server = new ProgressServer();
		Program.Start(server.Address);
		// `Program.Start` has already posted zero gold for this device, so entering the menu here
		// counts as a later launch.
		Assert.StartsWith("Gold/0/", server.ProgressOf(DeviceId()));
		PlayerPrefs.SetInt("Gold", 300);
		PlayerPrefs.SetInt("Champion", 1);
		Do("scene Menu");
		Assert.Equal("Gold/300/PowerUps/0/Perks/0/BoostPool/0/CareerStage/0/Training/0/SkillPoints/0/Champion/1/", server.ProgressOf(DeviceId()));
		// Unlike the first launch, the downloading panel is not left showing after the update.
		Assert.False(Find("Downloading").activeSelf);
		NoErrors();
	}

	static readonly string[] Counters = { "StartCareer", "StartQuickFight", "StartTournament", "StartChallange", "StartLeague", "StartGambleWE", "StartTrainingWE" };

	[Fact]
	public void TrackingPostsTheCountersAndClearsThem()
	{
		using var server = new ProgressServer();
		Program.Start(server.Address);
		// The counters get distinct values from 1 to 7, so a value posted under the wrong key
		// would break the match.
		for (int i = 0; i < Counters.Length; i++) PlayerPrefs.SetInt(Counters[i], i + 1);
		Do("scene Menu");
		for (int i = 0; i < Counters.Length; i++)
		{
			Assert.Equal(i + 1, server.Total(Counters[i]));
			// After a successful post each counter pref is reset to 0.
			Assert.Equal(0, PlayerPrefs.GetInt(Counters[i]));
		}
		NoErrors();
	}

	[Fact]
	public void TrackingKeepsTheCountersWhenTheServerIsDown()
	{
		Program.Start(NoServer);
		for (int i = 0; i < Counters.Length; i++) PlayerPrefs.SetInt(Counters[i], i + 1);
		// The wait gives the failing post time to finish, so the check sees the state after
		// failure and not before sending.
		Do("scene Menu", "wait 1");
		for (int i = 0; i < Counters.Length; i++) Assert.Equal(i + 1, PlayerPrefs.GetInt(Counters[i]));
		NoErrors();
	}

	[Fact]
	public void RewardVideoGivesAnItemOnlyWhenFinished()
	{
		Load("Menu");
		// With the default ad result the video finishes and grants one item.
		Do("click Ads ShowRewardVideoADS");
		Assert.Equal(1, Items());
		Assert.Equal(new[] { "rewardedVideoZone" }, Advertisement.Shown);

		// Skipped and failed results grant nothing, so the total stays at 1.
		foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed })
		{
			Advertisement.Result = result;
			Do("click Ads ShowRewardVideoADS");
		}
		Assert.Equal(1, Items());
		NoErrors();
	}

	[Fact]
	public void GoldVideoGivesFiveGoldOnlyWhenFinished()
	{
		Load("Menu");
		PlayerPrefs.SetInt("Gold", 20);
		// A finished gold video adds five: 20 + 5 = 25, and the gold label shows the new value.
		Do("click Ads ShowRewardVideoADSGold");
		Assert.Equal(25, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("25", Text("GlobalGold"));

		Do("ad skipped", "click Ads ShowRewardVideoADSGold");
		Assert.Equal(25, PlayerPrefs.GetInt("Gold"));
		NoErrors();
	}

	[Fact]
	public void UnityVideoFallsBackToTheFullScreenVideo()
	{
		Load("Menu");
		// With no ad in the rewarded zone, only the default zone is shown.
		Do("ad none rewardedVideoZone", "click Ads ShowUnityVideo");
		Assert.Equal(new[] { Advertisement.DefaultZone }, Advertisement.Shown);
		NoErrors();
	}

	[Fact]
	public void ShortVideoWaitsForAnAd()
	{
		Program.Start(NoServer);
		// With the default zone empty, the short video shows nothing and the ready flag stays
		// false after a second.
		Advertisement.NoAdIn.Add(Advertisement.DefaultZone);
		Do("scene Menu", "click Ads ShowShortVideoADS", "wait 1");
		Assert.Empty(Advertisement.Shown);
		Assert.False(Get<UnityTestAd>("Ads").IsReadyBool);

		Advertisement.NoAdIn.Clear();
		// Once an ad exists, a single step shows it, so the script keeps checking for one after
		// the first attempt.
		Engine.Step();
		Assert.Equal(new[] { Advertisement.DefaultZone }, Advertisement.Shown);
		Assert.True(Get<UnityTestAd>("Ads").IsReadyBool);
		NoErrors();
	}

	[Fact]
	public void PauseQuestionStopsAndRestartsTime()
	{
		Load("Menu");
		// Opening the question border freezes time at 0, and hiding it restores 1.
		Do("click AskBack QuestionBorderFunction");
		Assert.True(Find("QuestionBorder").activeSelf);
		Assert.Equal(0, Time.timeScale);

		Do("click AskBack HideQuestionBorderFunc");
		Assert.False(Find("QuestionBorder").activeSelf);
		Assert.Equal(1, Time.timeScale);
		NoErrors();
	}

	[Fact]
	public void StoreLinksOpenTheirAddresses()
	{
		Load("Menu");
		// Link clicks log as `OpenURL` lines on the console. Output is captured here and restored
		// in `finally`, so a failed click cannot leave later tests writing into this buffer.
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Do("click Links KBProLink", "click Links KBFreeLink", "click Links BoxingProLink", "click Links BoxingFreeLink", "click Links MuayThaiFreeLink");
		}
		finally
		{
			Console.SetOut(console);
		}
		const string store = "OpenURL https://play.google.com/store/apps/details?id=";
		Assert.Equal(new[]
		{
			store + "com.GarmeTia.KickboxingRoadToChampionP",
			store + "com.GarmeTia.KickboxingRoadToChampionF",
			store + "com.GarmeTia.UrbanSoccerChallenge", // as Links.BoxingProLink has it
			store + "com.ObveFen.BoxingRoadToChampion",
			store + "com.GarmeTia.MuayThaiFightingOrigins",
		}, output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.StartsWith("OpenURL")));
		NoErrors();
	}

	[Fact]
	public void ProIntroShowsItsItemsOneByOneAndStartClosesIt()
	{
		Load("Menu");
		// As the paid build would after its setup: the intro instead of the game's start; FullVersionBool stays false.
		Do("wait 0.1");
		Find("ProVersion").SetActive(true);
		Get<FirstTimeStartGame>("AndroidID").enabled = false;
		// Its start button does nothing until the intro has shown it.
		Do("click ProVersion StartFullversion");
		Assert.True(Find("ProVersion").activeSelf);
		string[] items = { "Boost", "Perks", "Gold", "AddFree", "InfoText", "LetsStart" };
		float[] times = { 0.5f, 1, 1.5f, 2, 2.5f, 4 };
		float now = 0;
		for (int i = 0; i < items.Length; i++)
		{
			// Each item is checked 0.05 s before and after its time. For example, Boost is hidden
			// at 0.45 and shown at 0.55, and the next run is 1 − 0.05 − 0.55 = 0.4. The button
			// enables only with the last item, at 4 s.
			Engine.Run(times[i] - 0.05f - now);
			Assert.False(Find(items[i]).activeSelf, items[i]);
			Engine.Run(0.1f);
			Assert.True(Find(items[i]).activeSelf, items[i]);
			now = times[i] + 0.05f;
			Assert.Equal(i == items.Length - 1, Get<Button>("ProVersion").enabled);
		}

		Assert.False(Get<FirstTimeStartGame>("AndroidID").enabled);
		// Time is frozen first to show that the start button sets it back to 1.
		Time.timeScale = 0;
		Do("click ProVersion StartFullversion");
		Assert.False(Find("ProVersion").activeSelf);
		Assert.True(Get<FirstTimeStartGame>("AndroidID").enabled);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Get<AndroidID>("AndroidID").FullVersionBool);
		NoErrors();
	}

	[Fact]
	public void PromoBannerShowsOnceUntilTheGameQuits()
	{
		Program.Start(NoServer);
		// The promo shows at startup, is hidden on the first menu load, and comes back only after
		// a quit.
		Assert.True(Find("PromoBorder").activeSelf);
		Do("scene Menu");
		Assert.False(Find("PromoBorder").activeSelf);
		Do("quit", "scene Menu");
		Assert.True(Find("PromoBorder").activeSelf);
		NoErrors();
	}

	[Fact]
	public void GoldRewardShowsFireWorksForThreeSeconds()
	{
		Load("Menu");
		// Starting from 0, one reward gives 5 gold. The fireworks stay on through 2.9 s and are
		// off by 3.1 s.
		Get<RollGold>("Ads").GetGold();
		Assert.Equal(5, PlayerPrefs.GetInt("Gold"));
		Assert.True(Find("GoldBorder").activeSelf);
		Assert.True(Find("FireWorks").activeSelf);
		Do("wait 2.9");
		Assert.True(Find("FireWorks").activeSelf);
		Do("wait 0.2");
		Assert.False(Find("FireWorks").activeSelf);

		// The flag stops the fireworks but not the gold: 5 + 5 = 10.
		Get<RollGold>("Ads").NOFireWorksBool = true;
		Get<RollGold>("Ads").GetGold();
		Assert.Equal(10, PlayerPrefs.GetInt("Gold"));
		Assert.False(Find("FireWorks").activeSelf);
		NoErrors();
	}
}
