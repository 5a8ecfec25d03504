using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static TestGame;

/// <summary>
/// The end of a fight as the Fight scene joins its scripts: the knockout, the replay cameras, the
/// celebration and the win board with the mode's progress; the challenge's next opponent, the
/// career title and the round scores.
/// </summary>
public class FightEndTests : IDisposable
{
	readonly TextWriter console = Console.Out;

	// The scripts log every frame; printing it all would slow the fights down several times.
	public FightEndTests() { Console.SetOut(TextWriter.Null); }

	public void Dispose() { Console.SetOut(console); }

	/// <summary>The fight scene of that mode, with the prefs ("Key Value,...") the menus would set.</summary>
	static void Fight(int lastScene, string prefs = "")
	{
		Program.Start(NoServer);
		Do("pref LastScene " + lastScene);
		foreach (string pref in prefs.Split(',', StringSplitOptions.RemoveEmptyEntries)) Do("pref " + pref);
		Do("scene Fight");
	}

	/// <summary>Player 1 jabs until player 2 is down; the AI only counters.</summary>
	static void KnockOutPlayer2()
	{
		Get<AI>("Player2").enabled = false;
		HealthScript health = Get<HealthScript>("Player2");
		for (int i = 0; i < 100 && health.life > 0; i++) Do("key q", "wait 0.4");
		Assert.Equal(0, health.life);
	}

	/// <summary>Runs frames until done (a minute at most), calling each after every frame.</summary>
	static void RunUntil(Func<bool> done, Action each = null)
	{
		for (int i = 0; i < 3600 && !done(); i++)
		{
			Engine.Step();
			each?.Invoke();
		}
		Assert.True(done());
	}

	static bool Shown(string name) { return Find(name).activeSelf; }

	[Fact]
	public void KnockoutOfPlayer2RunsReplayAndCelebrationToWinnerBoard()
	{
		Fight(1);
		KnockOutPlayer2();
		float lifeAtKnockout = Get<HealthScript>("Player1").life;
		bool replay = false, slowed = false, celebration = false;
		RunUntil(() => Shown("WinBoard"), () =>
		{
			replay |= Shown("ReplayCam1");
			slowed |= Time.timeScale < 1;
			celebration |= Shown("CelebrationCamWin");
		});
		RunUntil(() => Text("TotalPointsText") != "");

		Assert.Equal((true, true, true), (replay, slowed, celebration));
		Assert.Contains("VictoryJump", Get<Animator>("Player1").Played);
		Assert.Contains("Win", Get<AudioSource>("Sounds").Played.Select(clip => clip.name));
		InputScript p1 = Get<InputScript>("Player1"), p2 = Get<InputScript>("Player2");
		float life = Get<HealthScript>("Player1").life;
		Assert.True(Find("VictoryLoose").activeSelf);
		Assert.Equal("WINNER", Text("VictoryLoose"));
		Assert.Equal(p1.TotalPunches.ToString(), Text("TotalPunchesPlayer1"));
		Assert.Equal(p1.TotalPunchesStarted.ToString(), Text("TotalPunchesStartedPlayer1"));
		Assert.Equal((100f * p1.TotalPunches / p1.TotalPunchesStarted).ToString("0.") + " %", Text("PunchPercentagePlayer1"));
		Assert.Equal((100 + 2 * (p1.TotalPunches + p1.TotalKicks + p2.TotalBlocks) + life / 2).ToString("0."), Text("TotalPointsText"));
		Assert.Equal(100 + 2 * (p1.TotalPunches + p1.TotalKicks) + life * 5, PlayerPrefs.GetFloat("PlayerPoints"), 0.01);
		// The replayed blows are neither dodged nor countered.
		Assert.Equal((0f, 0f, 0f), (p1.DodgeChance, p2.DodgeChance, Get<AI>("Player2").CounterAttackChance));
		Assert.Equal(lifeAtKnockout, life);
		NoErrors();

		// The replay's slow motion ends with the fight.
		Do("click WinBoard LoadLevelFunc Menu", "pref LastScene 1", "scene Fight", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData(2, "TournamentStage 3", "TournamentStage 4,WinTournament 1")]
	[InlineData(10, "CareerStage 5,CareerStageFighter 5,CareerGames 9,Training 4", "CareerStage 6,WinCareer 1,CareerGames 10,SkillPoints 1,Training 14")]
	// The career stage advances only against the stage's own fighter; any other win is training.
	[InlineData(10, "CareerStage 5,CareerStageFighter 7,Training 4", "CareerStage 5,WinCareer 0,CareerGames 1,Training 6")]
	[InlineData(15, "LeaguePlayer 1000,LeagueEnemy Rao,GameDays 3", "LeagueFighterWins 1,LeagueFighterKOs 1,LeagueFighterPoints 3,LeagueRaoLooses 1,GameDays 4,LeagueGameStarted 1")]
	[InlineData(16, "PlayOFFStage 1", "WinPlayOFFS 1,PlayOFFStage 2")]
	public void WinBoardStoresTheModesProgress(int lastScene, string prefs, string expected)
	{
		Fight(lastScene, prefs);
		KnockOutPlayer2();
		RunUntil(() => Text("VictoryLoose") != "");

		Assert.Equal("WINNER", Text("VictoryLoose"));
		foreach (string[] pref in expected.Split(',').Select(p => p.Split(' ')))
		{
			Assert.Equal(pref[0] + " " + pref[1], pref[0] + " " + PlayerPrefs.GetInt(pref[0]));
		}
		NoErrors();
	}

	[Fact]
	public void KnockoutOfPlayer1CountsToTenThenPlayer2WinsAndBoardShowsLoser()
	{
		Fight(10, "CareerStage 5,CareerStageFighter 5,Training 4");
		RunUntil(() => Get<HealthScript>("Player1").life <= 0);
		KOText count = Get<KOText>("Player1KOCount");
		bool ten = false;
		RunUntil(() => !Shown("Player1KOCount"), () => ten |= count.KoImageText.sprite == count.KOSprites[9]);

		Assert.True(ten);
		Assert.Equal(0, Get<HealthScript>("Player2").life);
		Assert.True(Get<ReplayCams>("ReplayCam1").Player1WinsBool);
		bool celebration = false;
		RunUntil(() => Text("VictoryLoose") != "", () => celebration |= Shown("CelebrationCamLoose"));
		Assert.True(celebration);
		Assert.Contains("VictoryJump", Get<Animator>("Player2").Played);
		Assert.Equal("LOSER", Text("VictoryLoose"));
		// A lost career fight is training only.
		Assert.Equal((5, 0, 6), (PlayerPrefs.GetInt("CareerStage"), PlayerPrefs.GetInt("WinCareer"), PlayerPrefs.GetInt("Training")));
		NoErrors();
	}

	[Fact]
	public void ChallengeWinBringsStrongerOpponentUntilStageNineEndsOnWinBoard()
	{
		Fight(50);
		ChallangeInGame challenge = Get<ChallangeInGame>("GameLogic");
		InputScript p2 = Get<InputScript>("Player2");
		challenge.ChallangeStageInt = 8;
		KnockOutPlayer2();
		RunUntil(() => challenge.ChallangeStageInt == 9);

		Assert.Equal(100, Get<HealthScript>("Player2").life);
		Assert.Equal(p2.StartAttackDamageList.Select(d => d * 110 / 100), p2.AttackDamageList);
		AI ai = Get<AI>("Player2");
		Assert.True(ai.enabled && Get<RandomRage>("Player1").enabled && Get<RandomRage>("Player2").enabled);
		Assert.Equal(1, Time.timeScale);
		// The new opponent blocks, dodges and counters again, and the aggression triggers keep the step.
		InputScript p1 = Get<InputScript>("Player1");
		Assert.Equal((30f, 30f, 15f, ai.StartCounterAttackChance), (p1.EnemyBlockChance, p1.EnemyBlockChanceBody, p1.DodgeChance, ai.CounterAttackChance));
		ai.DefensivTrigger();
		Assert.Equal(110, p2.DamagePercentage);
		Engine.Run(1);
		Assert.False(Shown("WinBoard"));

		KnockOutPlayer2();
		bool celebration = false;
		RunUntil(() => Shown("WinBoard"), () => celebration |= Shown("CelebrationCamWin"));
		Assert.True(celebration);
		Assert.False(Shown("ReplayCam1"));
		Assert.Equal(9, challenge.ChallangeStageInt);
		NoErrors();
	}

	[Fact]
	public void CareerWinAtStage69ShowsChampionBoardInsteadOfWinBoard()
	{
		Fight(10, "CareerStage 69,CareerStageFighter 69");
		KnockOutPlayer2();
		RunUntil(() => Shown("CareerChampionBoard"));
		Engine.Run(10);

		Assert.Equal(1, PlayerPrefs.GetInt("Champion"));
		Assert.False(Shown("WinBoard"));
		NoErrors();
	}

	[Fact]
	public void RoundScoresTenToNineLessKnockdownsAndAddUp()
	{
		Load("Fight");
		Do("click GameLogic CalcRoundText true 0 1", "click GameLogic CalcRoundText false 2 0");

		string[] texts = { "Round1Player1", "Round1Player2", "Round2Player1", "Round2Player2" };
		Assert.Equal(new[] { "10", "8", "7", "10" }, texts.Select(Text));
		Assert.All(texts, t => Assert.True(Shown(t)));
		Assert.False(Shown("Round3Player1"));
		WinningByPoints totals = Get<WinningByPoints>("GameLogic");
		Assert.Equal((17, 18), (totals.Player1Points, totals.Player2Points));
		NoErrors();

		// A fourth round has no text: the error is reported and the commands go on.
		Do("click GameLogic CalcRoundText true 0 1", "click GameLogic CalcRoundText true 0 1");
		Assert.StartsWith("IndexOutOfRangeException", Assert.Single(Engine.Errors));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void FightIsDecidedOnceWhenBothLivesEndAtZero(bool player1First)
	{
		Fight(1);
		Get<HealthScript>(player1First ? "Player1" : "Player2").GetLife(-100, 1);
		Engine.Step();
		if (player1First) Get<KOText>("Player1KOCount").ResetAndKO();
		else Get<HealthScript>("Player1").GetLife(-100, 1);
		Engine.Run(1);

		Assert.Equal(0, Get<HealthScript>("Player1").life + Get<HealthScript>("Player2").life);
		Assert.Equal(player1First, Get<WinScript>("GameLogic").Player1KOs);
		Assert.Equal(1, Get<ReplayScript>("GameLogic").CamCounter);
		Assert.Equal(player1First, Get<ReplayCams>("ReplayCam1").Player1WinsBool);
		NoErrors();
	}
}
