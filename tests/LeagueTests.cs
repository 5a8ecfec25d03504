/*
 * Checks the League and Menu scenes through the prefs they read and write and the texts they show.
 * It covers choosing a fighter, starting and simulating a season, the gold paid after round
 * fifteen, the play-off bracket and the tournament chooser. LeagueSorting and the bout simulation
 * are also checked on their own. Prefs boots a fresh game and writes int or string prefs; Reload
 * loads a scene and runs one frame; Open does both in that order. Prefs must therefore be written
 * before the load that is meant to see them. Record reads one fighter's stored counter, and Column
 * sums a counter over the sixteen table rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static TestGame;

/// <summary>The league scene: choosing the fighter, the season, its fights, the play-offs; the menu's tournament chooser.</summary>
public class LeagueTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so console output is discarded before every one.
	/// </summary>
	public LeagueTests() { Console.SetOut(TextWriter.Null); }

	/// <summary>
	/// Index 1 of each Scenes.Fighters entry; the tests that reset or check every fighter's records
	/// walk this array.
	/// </summary>
	static readonly string[] Surnames = Scenes.Fighters.Select(f => f[1]).ToArray();

	/// <summary>A fresh game with these prefs (ints or strings), no scene loaded yet.</summary>
	static void Prefs(params (string key, object value)[] prefs)
	{
		Program.Start(NoServer);
		foreach (var (key, value) in prefs)
		{
			// Any value that is not a string is unboxed as int, so a float here would throw
			// InvalidCastException; floats are set with SetFloat instead.
			if (value is string s) PlayerPrefs.SetString(key, s);
			else PlayerPrefs.SetInt(key, (int)value);
		}
	}

	static void Open(string scene, params (string key, object value)[] prefs)
	{
		Prefs(prefs);
		Reload(scene);
	}

	static void Reload(string scene = "League")
	{
		SceneManager.LoadScene(scene);
		Engine.Step();
	}

	/// <summary>
	/// Keys join League, the surname and the counter, as in LeagueBergWins; Looses is used as it
	/// stands.
	/// </summary>
	static int Record(string surname, string what) { return PlayerPrefs.GetInt("League" + surname + what); }
	/// <summary>
	/// Sums the texts name0 to name15; a row that is not a whole number makes int.Parse throw.
	/// </summary>
	static int Column(string name) { return Enumerable.Range(0, 16).Sum(i => int.Parse(Text(name + i))); }
	static string[] Texts(string name, int count) { return Enumerable.Range(0, count).Select(i => Text(name + i)).ToArray(); }

	/// <summary>League points for the fighters by surname; the others keep 0.</summary>
	static void Points(params (string surname, int points)[] table)
	{
		foreach (var (surname, points) in table) PlayerPrefs.SetInt("League" + surname + "Points", points);
	}

	/// <summary>Places 1 to 8: Petrov, Rao, Valli, Pappas, Mori, Haddad, Berg, Larsen, not in order of strength.</summary>
	static readonly (string, int)[] TopEight =
		{ ("Petrov", 50), ("Rao", 40), ("Valli", 39), ("Pappas", 38), ("Mori", 37), ("Haddad", 36), ("Berg", 35), ("Larsen", 34) };

	// ------------------------------------------------------------------ choosing the fighter

	[Fact]
	public void StoredNameFindsTheFighterEvenWhenTheIndexDiffers()
	{
		// The stored index 5 disagrees with the stored name; the name decides and the index
		// becomes Berg's 2.
		Open("League", ("LeaguePlayer", 5), ("LeaguePlayerName", "BergJonas"));
		Assert.Equal(2, PlayerPrefs.GetInt("LeaguePlayer"));
		Assert.Equal("Jonas Berg", Text("FighterName"));
		Assert.Equal("369", Text("FighterStrength"));
		Assert.Equal("Sweden", Text("FighterCountry"));
		Assert.Equal("Age: 25", Text("FighterAge"));
		Assert.Equal("Berg", PlayerPrefs.GetString("Player1Surname"));
		Assert.Equal(74f, PlayerPrefs.GetFloat("Player1Power"));
		Assert.Equal("Jonas Berg", Text("PairingPlayer1"));
		NoErrors();
	}

	[Fact]
	public void SwipesGoRoundTheListAtBothEnds()
	{
		Open("League");
		// From index 0, SwipeLeft wraps to the last fighter, 15, and stores both index and name;
		// SwipeRight wraps back to 0.
		Do("click League SwipeLeft");
		Assert.Equal("Arjun Rao", Text("FighterName"));
		Assert.Equal(15, PlayerPrefs.GetInt("LeaguePlayer"));
		Assert.Equal("RaoArjun", PlayerPrefs.GetString("LeaguePlayerName"));
		Do("click League SwipeRight");
		Assert.Equal("Ivan Petrov", Text("FighterName"));
		Assert.Equal(0, PlayerPrefs.GetInt("LeaguePlayer"));
		NoErrors();
	}

	[Fact]
	public void ForAChampionTheListRunsOnToTheOwnFighter()
	{
		// With Champion set, the own fighter follows index 15 as index 1000.
		Prefs(("Champion", 1), ("LeaguePlayer", 15), ("PlayerName", "Max"), ("PlayerSurName", "Power"), ("CountryName", "Austria"));
		Do("pref PlayerAge \"22\"");
		// Five stats at 80 give the strength of 400 checked below.
		foreach (string stat in new[] { "Health", "Power", "Defense", "Stamina", "Speed" }) PlayerPrefs.SetFloat("Player" + stat, 80);
		Reload();
		Assert.Equal("Arjun Rao", Text("FighterName"));
		Do("click League SwipeRight");
		Assert.Equal(1000, PlayerPrefs.GetInt("LeaguePlayer"));
		Assert.Equal("Max Power", Text("FighterName"));
		Assert.Equal("400", Text("FighterStrength"));
		Assert.Equal("Austria", Text("FighterCountry"));
		Assert.Equal("Age: 22", Text("FighterAge"));
		// After the swipe, the YourFighter prefab carries the own fighter's surname and stats.
		CareerFighter yours = Resources.Load<GameObject>("Fighters/Legendary/YourFighter").GetComponent<CareerFighter>();
		Assert.Equal(("Power", 80f), (yours.Surname, yours.Speed));

		// Right and then left comes back to 1000, which is also stored as PLAYOFFSPLAYER. The own
		// fighter then stays in the pairing after a reload and reaches the fight's score board.
		Do("click League SwipeRight", "click League SwipeLeft");
		Assert.Equal("Max Power", Text("FighterName"));
		Assert.Equal(1000, PlayerPrefs.GetInt("PLAYOFFSPLAYER"));
		Reload();
		Assert.Equal("Max Power", Text("PairingPlayer1"));
		Do("click League SwipeLeft");
		Assert.Equal("Arjun Rao", Text("FighterName"));
		Do("click League SwipeRight", "click League StartFight");
		Assert.Equal("Max Power", Text("ScorePlayer1Name"));
		NoErrors();
	}

	// ------------------------------------------------------------------ the season

	[Fact]
	public void NewLeagueResetsEveryRecordAndItsFirstStartShowsAndReloadsTheLeague()
	{
		// Records and rounds are filled in first, so the reset has something to clear.
		Open("League", ("LeagueValliWins", 4), ("LeagueRaoLooses", 3), ("LeagueMoriKOs", 2), ("LeaguePetrovPoints", 9), ("GameDays", 6));
		Do("click League StartNewLeague");
		foreach (string what in new[] { "Wins", "Looses", "KOs", "Points" }) Assert.All(Surnames, s => Assert.Equal(0, Record(s, what)));
		Assert.Equal((0, 1), (PlayerPrefs.GetInt("GameDays"), PlayerPrefs.GetInt("LeagueGameStarted")));

		GameObject before = Find("League");
		// Sixteen fighters make eight bouts a round. The first start reloads the scene, and round
		// 0 simulates the seven bouts without the player: 7 wins and 7 losses.
		Do("click League LeagueStartedFirstTime");
		Assert.NotSame(before, Find("League"));
		Assert.True(Find("LeagueView").activeSelf);
		Assert.Equal("League Rounds: 0", Text("LeagueStage"));
		Assert.Equal((7, 7), (Column("Wins"), Column("Looses")));
		NoErrors();
	}

	[Fact]
	public void TableIsSortedByPointsAndTheOtherBoutsOfTheRoundRunOnce()
	{
		Prefs(("GameDays", 3), ("LeagueGameStarted", 1), ("LeageStarted", 1));
		// Points run 40, 38, … 10 in list order, so Petrov leads and Rao is last.
		Points(Surnames.Select((s, i) => (s, 40 - 2 * i)).ToArray());
		Reload();
		int[] points = Texts("Points", 16).Select(int.Parse).ToArray();
		Assert.Equal(points.OrderByDescending(p => p), points);
		Assert.Equal("League Rounds: 3", Text("LeagueStage"));
		// Round 3 pairs Petrov with Mori. Their bout is left to the player, so both records stay 0
		// while the other seven bouts give 7 wins and 7 losses.
		Assert.Equal(("Ivan Petrov", "Kenji Mori"), (Text("PairingPlayer1"), Text("PairingPlayer2")));
		Assert.Equal((7, 7), (Column("Wins"), Column("Looses")));
		Assert.Equal(0, Record("Petrov", "Wins") + Record("Petrov", "Looses") + Record("Mori", "Wins") + Record("Mori", "Looses"));

		// A second load does not simulate the round again.
		Reload();
		Assert.Equal((7, 7), (Column("Wins"), Column("Looses")));
		NoErrors();
	}

	[Fact]
	public void StartFightStoresBothFightersAndLoadsTheFight()
	{
		Open("League");
		Do("click League StartFight");
		Assert.Equal("Fight", Engine.SceneName);
		// Player 2 is the stored league enemy. LastScene 15 and CareerStageFighter 16 are stored
		// on the way to the fight.
		Assert.Equal(("Petrov", "Rao", "Rao"), (PlayerPrefs.GetString("Player1Surname"), PlayerPrefs.GetString("Player2Surname"), PlayerPrefs.GetString("LeagueEnemy")));
		Assert.Equal((15, 16), (PlayerPrefs.GetInt("LastScene"), PlayerPrefs.GetInt("CareerStageFighter")));
		NoErrors();
	}

	[Theory]
	[InlineData(60, 1000, true)]
	[InlineData(20, 100, true)]
	[InlineData(5, 20, false)]
	public void AfterRoundFifteenThePlacePaysItsGold(int petrovPoints, int gold, bool completed)
	{
		Prefs(("GameDays", 15), ("LeagueGameStarted", 1), ("LeageStarted", 1), ("Gold", 7));
		// Entries 0 to 8 get 8 to 16 and entries 9 to 15 get 30 to 36. With Petrov at 60 he places
		// first, at 20 eighth behind the seven at 30 or more, and at 5 sixteenth.
		Points(Surnames.Select((s, i) => (s, i < 9 ? 8 + i : 21 + i)).ToArray());
		Points(("Petrov", petrovPoints));
		Reload();
		Assert.Equal(7 + gold, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(gold + " GOLD", Text("LeagueGold"));
		// First and eighth place complete the league and enable the play-offs; sixteenth shows the
		// losing board instead.
		Assert.Equal(completed ? 1 : 0, PlayerPrefs.GetInt("LeagueCompleted"));
		Assert.Equal(completed, Find("EndOfLeagueWin").activeSelf);
		Assert.Equal(!completed, Find("EndOfLeagueLoose").activeSelf);
		Assert.Equal(completed, Get<PlayOffs>("League").enabled);

		// Paid once: a later visit neither pays again nor simulates another round.
		int wins = Column("Wins");
		Reload();
		Assert.Equal((7 + gold, wins), (PlayerPrefs.GetInt("Gold"), Column("Wins")));
		NoErrors();
	}

	[Fact]
	public void ACompletedLeagueIsNotSimulatedAgain()
	{
		// As saved when round fifteen's flag was left set.
		Prefs(("LeagueCompleted", 1), ("LeagueGameStarted", 1), ("LeageStarted", 1), ("GameDays", 15));
		Points(TopEight);
		Reload();
		// No bout is simulated, and Petrov keeps his 50.
		Assert.Equal((0, 0), (Column("Wins"), Column("Looses")));
		Assert.Equal(50, Record("Petrov", "Points"));
		NoErrors();
	}

	// ------------------------------------------------------------------ a league fight's result

	[Fact]
	public void WonLeagueFightCountsAndTheNextRoundIsSimulated()
	{
		// A listed fighter, the usual choice.
		Open("League", ("LeaguePlayer", 3));
		// Index 3 is Mori, so Mori fights the stored league enemy.
		Do("click League StartNewLeague", "click League LeagueStartedFirstTime", "click League StartFight");
		string enemy = PlayerPrefs.GetString("LeagueEnemy");
		Get<AI>("Player2").enabled = false;
		HealthScript health = Get<HealthScript>("Player2");
		// With the AI off, one jab every 0.1 s, at most 300, until player 2's life is 0. Then up
		// to 3600 frames until the win board shows, and one frame more.
		for (int i = 0; i < 300 && health.life > 0; i++) Do("key q", "wait 0.1");
		for (int i = 0; i < 60 * 60 && !Find("WinBoard").activeSelf; i++) Engine.Step();
		Engine.Step();
		Assert.Equal("WINNER", Text("VictoryLoose"));
		// A knockout win gives Mori 1 win, 1 KO and 3 points: 2 per win plus 1 per KO, as in the
		// simulation test.
		Assert.Equal((1, 1, 3), (Record("Mori", "Wins"), Record("Mori", "KOs"), Record("Mori", "Points")));
		Assert.Equal(1, Record(enemy, "Looses"));
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("GameDays"), PlayerPrefs.GetInt("LeagueGameStarted")));

		Reload();
		Assert.Equal("League Rounds: 1", Text("LeagueStage"));
		int row = Array.IndexOf(Texts("Name", 16), "Kenji Mori");
		Assert.Equal(("1", "3"), (Text("Wins" + row), Text("Points" + row)));
		// The reload simulates round 1's other seven bouts. Round 0's 7, Mori's win and 7 more
		// make 15 of each.
		Assert.Equal((15, 15), (Column("Wins"), Column("Looses")));
		NoErrors();
	}

	// ------------------------------------------------------------------ the play-offs

	[Fact]
	public void PlayOffsSeedTheBracketAndFillLaterStagesByStrength()
	{
		Prefs(("LeagueCompleted", 1), ("PlayOFFStage", 2), ("WinPlayOFFS", 1), ("Champion", 1), ("PlayerName", "Lena"));
		Points(TopEight);
		Reload();
		// Seeds 0-7, 1-6, 2-5, 3-4 of the list with the player first and the other seven from place 8 up to place 2.
		Assert.Equal(new[] { "Petrov", "Rao", "Larsen", "Valli", "Berg", "Pappas", "Haddad", "Mori" }, Texts("Stage1Name", 8));
		// Larsen, Pappas and Haddad beat Valli, Berg and Mori in stage 1. Stage 3 pairs the player
		// with Pappas, who is stored as the next opponent.
		Assert.Equal(new[] { "Petrov", "Larsen", "Pappas", "Haddad" }, Texts("Stage2Name", 4));
		Assert.Equal(new[] { "Petrov", "Pappas" }, Texts("Stage3Name", 2));
		Assert.Equal("Pappas", PlayerPrefs.GetString("Player2Surname"));
		Assert.Equal(3, PlayerPrefs.GetInt("Arena"));
		Assert.True(Find("StartPlayOffsBtn").activeSelf);

		// A won quarter-final goes to the fighter chosen last: the own one by his name, a listed one by his surname.
		Do("pref PlayOFFStage 1", "click League SwipeLeft");
		Reload();
		Assert.Equal("Lena", Text("Stage2Name0"));
		Do("click League SwipeRight");
		Reload();
		Assert.Equal("Petrov", Text("Stage2Name0"));
		NoErrors();
	}

	// Lost in the quarter-final, Rao goes on and beats Larsen; lost in the semifinal, Larsen beat the player.
	[Theory]
	[InlineData(1, "Rao", "Rao")]
	[InlineData(2, "Petrov", "Larsen")]
	public void LossInThePlayOffsEndsThem(int stage, string secondRound, string topFinalist)
	{
		Prefs(("LeagueCompleted", 1), ("PlayOFFStage", stage), ("WinPlayOFFS", 0), ("Gold", 7));
		Points(TopEight);
		Reload();
		Assert.Equal((secondRound, topFinalist), (Text("Stage2Name0"), Text("Stage3Name0")));
		Assert.True(Find("TournamentLoseBoard").activeSelf);
		Assert.True(Find("LoseText").activeSelf);
		Assert.False(Find("StartPlayOffsBtn").activeSelf);
		// The stage goes back to 0 and no gold is paid, so Gold stays 7.
		Assert.Equal((0, 7), (PlayerPrefs.GetInt("PlayOFFStage"), PlayerPrefs.GetInt("Gold")));
		NoErrors();
	}

	[Theory]
	[InlineData(1, "TournamentWinBoard", 1000)]
	[InlineData(0, "TournamentLoseBoard", 500)]
	public void TheFinalPaysItsGoldWhenTheBoardStarts(int won, string board, int gold)
	{
		Open("League", ("LeagueCompleted", 1), ("PlayOFFStage", 3), ("WinPlayOFFS", won), ("Gold", 7));
		Assert.True(Find(board).activeSelf);
		// Winning the final pays 1000 and losing it pays 500; either way the stage returns to 0.
		Assert.Equal(7 + gold, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(0, PlayerPrefs.GetInt("PlayOFFStage"));
		Assert.False(Find("StartPlayOffsBtn").activeSelf);
		NoErrors();
	}

	[Fact]
	public void ResetTournamentStartsANewLeague()
	{
		Prefs(("LeagueCompleted", 1), ("LeageStarted", 1), ("GameDays", 15), ("PlayOFFStage", 2), ("WinPlayOFFS", 1), ("PlayOffsWinner2", 6));
		Points(TopEight);
		Reload();
		GameObject before = Find("League");
		Do("click League ResetTournament");
		Assert.NotSame(before, Find("League"));
		// Each listed flag is cleared, along with every fighter's points, and the play-offs and
		// league view are off.
		foreach (string key in new[] { "LeagueCompleted", "LeageStarted", "LeagueGameStarted", "GameDays", "PlayOFFStage", "WinPlayOFFS", "PlayOffsWinner2" })
			Assert.Equal(0, PlayerPrefs.GetInt(key));
		Assert.All(Surnames, s => Assert.Equal(0, Record(s, "Points")));
		Assert.False(Get<PlayOffs>("League").enabled);
		Assert.False(Find("LeagueView").activeSelf);
		NoErrors();
	}

	[Fact]
	public void StartPlayOffsLoadsTheFightAgainstTheFirstOpponent()
	{
		Prefs(("LeagueCompleted", 1));
		Points(TopEight);
		Reload();
		Do("click League StartPlayOffs");
		Assert.Equal("Fight", Engine.SceneName);
		// LastScene 16 is stored for a play-off fight. The opponent is Rao, placed second in the
		// table and seeded against the player.
		Assert.Equal(16, PlayerPrefs.GetInt("LastScene"));
		Assert.Equal("Rao", PlayerPrefs.GetString("Player2Surname"));
		NoErrors();
	}

	// ------------------------------------------------------------------ the tournament chooser

	[Theory]
	[InlineData(0, true)]
	[InlineData(1, false)]
	public void TournamentChooserHidesOnceATournamentRuns(int stage, bool shown)
	{
		Open("Menu", ("TournamentStage", stage));
		// At stage 0 the chooser shows; at 1 it is hidden.
		Assert.Equal(shown, Find("TournamentChooser").activeSelf);
		NoErrors();
	}

	[Fact]
	public void RandomizeTournamentShufflesOnlyTheEnabledTournaments()
	{
		Open("Menu");
		string[] names = { "EasyTournament", "MediumTournament", "HardTournament", "LegendaryTournament" };
		List<GameObject> Fighters(string t) { return Get<Tournament>(t).TournamentFighters; }
		Get<Tournament>("MediumTournament").enabled = false;
		GameObject[][] before = names.Select(t => Fighters(t).ToArray()).ToArray();
		// After two shuffles each tournament keeps the same fighters. The disabled Medium keeps
		// its order, and each enabled tournament has an order different from before.
		Do("click TournamentChooser RandomizeTournament", "click TournamentChooser RandomizeTournament");
		for (int t = 0; t < 4; t++)
		{
			Assert.Equal(before[t].OrderBy(f => f.name), Fighters(names[t]).OrderBy(f => f.name));
			Assert.Equal(t == 1, before[t].SequenceEqual(Fighters(names[t])));
		}
		NoErrors();
	}

	// ------------------------------------------------------------------ the rules

	[Fact]
	public void LeagueSortingOrdersByPointsAloneLowestFirst()
	{
		// The last constructor number is the points; Sort orders by it alone, 3, 5, 7.
		var table = new List<LeagueSorting>
		{
			new LeagueSorting("Many wins", 9, 0, 9, 3), new LeagueSorting("Top", 0, 9, 0, 7), new LeagueSorting("Middle", 1, 1, 1, 5),
		};
		table.Sort();
		Assert.Equal(new[] { "Many wins", "Middle", "Top" }, table.Select(r => r.name));
	}

	/// <summary>Twenty bouts between Valli and Berg with these stat sums.</summary>
	[Theory]
	[InlineData(28, 0, "Valli", 20)]
	[InlineData(0, 28, "Berg", 20)]
	[InlineData(11, 0, "Valli", 0)]
	public void StrongerFighterWinsAndOnlyABigGapKnocksOut(float first, float second, string winner, int kos)
	{
		Open("League");
		LeagueScript league = Get<LeagueScript>("League");
		CareerFighter a = Get<CareerFighter>("Valli"), b = Get<CareerFighter>("Berg");
		foreach (var (f, sum) in new[] { (a, first), (b, second) })
		{
			f.Health = sum;
			// With the other four stats at 0, each theory number is the whole stat sum, a gap of
			// 28 or 11.
			f.Stamina = f.Power = f.Speed = f.Defense = 0;
		}
		// The roster is cut to these two, so FighterVsFitgher(0, 1) pits Valli against Berg.
		league.RotateLeaguePlayer = new List<GameObject> { a.gameObject, b.gameObject };
		for (int i = 0; i < 20; i++) league.FighterVsFitgher(0, 1);
		string loser = winner == "Valli" ? "Berg" : "Valli";
		// Each win gives 2 points and each KO 1. Twenty wins make 40, plus 20 KOs at a gap of 28
		// and none at 11.
		Assert.Equal((20, kos, 40 + kos), (Record(winner, "Wins"), Record(winner, "KOs"), Record(winner, "Points")));
		Assert.Equal((20, 0, 0), (Record(loser, "Looses"), Record(loser, "Wins"), Record(loser, "Points")));
	}

	[Fact]
	public void EqualStrengthInThePlayOffsSendsTheLowerSeedThrough()
	{
		Prefs(("LeagueCompleted", 1));
		Points(TopEight);
		Reload();
		PlayOffs playOffs = Get<PlayOffs>("League");
		// All eight strengths are equal and the player wins, so the seeding alone decides each
		// bout.
		for (int i = 0; i < 8; i++) playOffs.TotalStrengthTournament[i] = 400;
		playOffs.PlayerWinsBool = true;
		playOffs.SecondStageClac();
		playOffs.LastStageClac();
		string[] first = Texts("Stage1Name", 8);
		Assert.Equal(new[] { "Petrov", first[3], first[5], first[7] }, Texts("Stage2Name", 4));
		// The player goes on with stage 1's entries 3, 5 and 7. PlayOffsWinner2 to 4 store 6, 5
		// and 4, and entry 7 reaches the final.
		Assert.Equal((6, 5, 4), (PlayerPrefs.GetInt("PlayOffsWinner2"), PlayerPrefs.GetInt("PlayOffsWinner3"), PlayerPrefs.GetInt("PlayOffsWinner4")));
		Assert.Equal(first[7], Text("Stage3Name1"));
		NoErrors();
	}
}
