// The game's scenes, built in code the way its scene files would hold them (the scene files are
// not part of this repository): the real scripts, with their public fields set as the scene sets
// them. Missing art is blank placeholders registered with Resources. Tests build their scenes
// here too, so the layout is in one place.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds every scene from code and keeps the shared layout data. Register must run first: it fills
/// the fields and resources that Menu, League and Fight read. Engine.AddScene stores Menu, League
/// and Fight and calls them when SceneManager or Application loads that scene name.
/// </summary>
public static class Scenes
{
	/// <summary>The league's fighters: name, surname, country and age.</summary>
	public static readonly string[][] Fighters =
	{
		new[] { "Ivan", "Petrov", "Russia", "31" }, new[] { "Marco", "Valli", "Italy", "28" },
		new[] { "Jonas", "Berg", "Sweden", "25" }, new[] { "Kenji", "Mori", "Japan", "29" },
		new[] { "Diego", "Ramos", "Mexico", "27" }, new[] { "Luc", "Moreau", "France", "30" },
		new[] { "Tom", "Baker", "England", "24" }, new[] { "Piet", "Jansen", "Netherlands", "33" },
		new[] { "Ali", "Demir", "Turkey", "26" }, new[] { "Lukas", "Novak", "Czechia", "32" },
		new[] { "Sam", "Carter", "USA", "23" }, new[] { "Rafael", "Costa", "Brazil", "34" },
		new[] { "Omar", "Haddad", "Morocco", "28" }, new[] { "Nikos", "Pappas", "Greece", "30" },
		new[] { "Sven", "Larsen", "Denmark", "27" }, new[] { "Arjun", "Rao", "India", "25" },
	};

	/// <summary>
	/// Holds the progress server address from Register. Menu reads it for AndroidID and
	/// UpdateTracking, so it is null if a scene builds before Register has run.
	/// </summary>
	static string server;
	/// <summary>The screen the cameras draw on.</summary>
	public static int ScreenWidth, ScreenHeight;

	/// <summary>Registers the placeholders, the fighters' prefabs and the scenes.</summary>
	public static void Register(string serverAddress)
	{
		// Only Menu, as the scene is built, reads this address. Keeping it here lets the scene
		// delegates passed to Engine.AddScene take no arguments.
		server = serverAddress;
		// MainCamera copies these values into each camera's pixel size, so they must be set before
		// any scene loads.
		ScreenWidth = 1280;
		ScreenHeight = 720;
		// The bound is inclusive, so seven ring textures are registered, Ring/Ring0 through
		// Ring/Ring6.
		for (int i = 0; i <= 6; i++) Resources.Add("Ring/Ring" + i, new Texture("Ring" + i));
		// Each fighter adds one flag under its country and one prefab under its surname. Every
		// country and surname in Fighters is different, so no key is added twice.
		for (int i = 0; i < Fighters.Length; i++)
		{
			Resources.Add("Flags/" + Fighters[i][2], new Sprite(Fighters[i][2]));
			// The prefab is built with no parent. Its index i sets its stage, arena and stats in
			// Fighter.
			Resources.Add("Fighters/Legendary/" + Fighters[i][1], Fighter(Fighters[i], i, null));
		}
		// The own fighter's prefab has only a name and surname set. League hands it to
		// LeagueScript as YourFighter.
		Resources.Add("Fighters/Legendary/YourFighter", YourFighter(null));
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("League", League);
		// This scene builds nothing itself. Loading it goes straight on to the Fight scene.
		Engine.AddScene("LeagueSelection", () => Application.LoadLevel("Fight"));
		Engine.AddScene("Fight", Fight);
	}

	/// <summary>
	/// Every scene object is created through this helper. Parent and tag are applied only when
	/// given, and the active state is set last, so a child created inactive stays inactive even
	/// under an active parent.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = null)
	{
		var o = new GameObject(name);
		// The test uses Unity's object-to-bool conversion, so a null parent leaves the object at
		// the root.
		if (parent) o.transform.SetParent(parent.transform);
		if (tag != null) o.tag = tag;
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// The camera is tagged MainCamera so that lookups by that tag find it. Its size comes from
	/// ScreenWidth and ScreenHeight, which are zero until Register has run.
	/// </summary>
	static GameObject MainCamera()
	{
		GameObject o = Make("Main Camera", tag: "MainCamera");
		Camera camera = o.AddComponent<Camera>();
		camera.pixelWidth = ScreenWidth;
		camera.pixelHeight = ScreenHeight;
		return o;
	}

	static Text Label(string name, GameObject parent, bool active = true)
	{
		return Make(name, parent, active).AddComponent<Text>();
	}

	static Image Picture(string name, GameObject parent, bool active = true)
	{
		return Make(name, parent, active).AddComponent<Image>();
	}

	/// <summary>
	/// Makes a career fighter named after the surname. StageInt runs from 1 to 16. ArenaInt cycles
	/// through 0 to 3, so Luc Moreau at i = 5 gets stage 6 and arena 1.
	/// </summary>
	static GameObject Fighter(string[] f, int i, GameObject parent)
	{
		GameObject o = Make(f[1], parent);
		CareerFighter c = o.AddComponent<CareerFighter>();
		c.Name = f[0];
		c.Surname = f[1];
		c.CountryName = f[2];
		c.Age = f[3];
		c.StageInt = i + 1;
		c.ArenaInt = i % 4;
		// All fighters share Height 1 and Defense 72. Only Health, Stamina, Power and Speed grow
		// with i.
		c.Height = 1;
		// Every fighter a little stronger than the one before: sums from 353 up to 473.
		c.Health = 70 + 2 * i;
		c.Stamina = 72 + 2 * i;
		c.Power = 68 + 3 * i;
		c.Speed = 71 + i;
		c.Defense = 72;
		return o;
	}

	/// <summary>
	/// Only the names are set. Every stat keeps the CareerFighter default.
	/// </summary>
	static GameObject YourFighter(GameObject parent)
	{
		GameObject o = Make("YourFighter", parent);
		CareerFighter c = o.AddComponent<CareerFighter>();
		c.Name = "Your";
		c.Surname = "Fighter";
		return o;
	}

	// ------------------------------------------------------------------ Menu

	static void Menu()
	{
		// ReScaleGO on the camera is given the logo to rescale.
		GameObject camera = MainCamera();
		GameObject logo = Make("Logo");
		camera.AddComponent<ReScaleGO>().RescaleGOS = new[] { logo };

		GameObject askBack = Make("AskBack");
		// The question border starts inactive under AskBack. AskBack gets a reference to show it.
		askBack.AddComponent<AskBack>().QuestionBorder = Make("QuestionBorder", askBack, false);
		Make("Links").AddComponent<Links>();
		Make("UnlockGym").AddComponent<UnlockGym>();
		GameObject buttonSound = Make("ButtonSound");
		buttonSound.AddComponent<AudioSource>();
		buttonSound.AddComponent<PlaySingleAudio>().SoundFile = new AudioClip("Click");
		GameObject menuFighter = Make("MenuFighter");
		menuFighter.AddComponent<Animator>();
		// The menu fighter needs its own Animator for SelectionAnimation to drive, switching every
		// 2 units of Interval.
		menuFighter.AddComponent<SelectionAnimation>().Interval = 2;

		GameObject promo = Make("PromoBanner");
		promo.AddComponent<PromoBanner>().Border = Make("PromoBorder", promo, false);

		GameObject androidGO = Make("AndroidID");
		// ProVersion starts inactive with a disabled Button, and every panel under it is inactive
		// too. AndroidID receives it as FullVersionGO, the object that shows the full version.
		GameObject proGO = Make("ProVersion", active: false);
		proGO.AddComponent<Button>().enabled = false;
		ProVersion pro = proGO.AddComponent<ProVersion>();
		pro.BoostGO = Make("Boost", proGO, false);
		pro.PerksGO = Make("Perks", proGO, false);
		pro.GOldGO = Make("Gold", proGO, false);
		pro.AddFreeGO = Make("AddFree", proGO, false);
		pro.InfoTextGO = Make("InfoText", proGO, false);
		pro.LetsStartGO = Make("LetsStart", proGO, false);
		// FirstTimeGO points at the AndroidID object, which gets its components further down. The
		// reference only needs the GameObject to exist already.
		pro.FirstTimeGO = androidGO;

		GameObject ads = Make("Ads");
		UnityTestAd ad = ads.AddComponent<UnityTestAd>();
		ads.AddComponent<GambleScript>();
		ads.AddComponent<PracticeADS>();
		ads.AddComponent<LoadMenuScene>();
		// The roll border is both RollBorderGO and the only entry in HideGameObjects, so hiding
		// the list hides that border.
		ad.RollBorderGO = Make("RollBorder", ads, false);
		ad.NotReadyText = Make("NotReadyText", ads, false);
		ad.HideGameObjects = new[] { ad.RollBorderGO };
		ad.ADSGO = ads;
		RollGold gold = ads.AddComponent<RollGold>();
		gold.CongratulationGoldBorder = Make("GoldBorder", ads, false);
		// The three result labels sit under the inactive gold border, so they show only when the
		// border does. GlobalGold hangs directly under Ads and stays visible.
		gold.HeadLineGoldText = Label("HeadLineGold", gold.CongratulationGoldBorder);
		gold.YouWonGoldText = Label("YouWonGold", gold.CongratulationGoldBorder);
		gold.GoldTextGo = Label("GoldText", gold.CongratulationGoldBorder);
		gold.GlobalGoldGO = Label("GlobalGold", ads);
		gold.FireWorksGo = Make("FireWorks", ads, false);

		GameObject chooser = Make("TournamentChooser");
		WhichTournementChoose choose = chooser.AddComponent<WhichTournementChoose>();
		// Select with an index gives each tournament its level: 0 Easy, 1 Medium, 2 Hard, 3
		// Legendary.
		GameObject[] levels = new[] { "EasyTournament", "MediumTournament", "HardTournament", "LegendaryTournament" }.Select((name, level) =>
		{
			GameObject t = Make(name, chooser);
			// Level 3 skips 12 rows and takes Haddad, Pappas, Larsen and Rao. Level 0 takes
			// Petrov, Valli, Berg and Mori. Each fighter is loaded from the prefabs that Register
			// added, so Register must run before Menu is built.
			t.AddComponent<Tournament>().TournamentFighters = Fighters.Skip(4 * level).Take(4).Select(f => (GameObject)Resources.Load("Fighters/Legendary/" + f[1])).ToList();
			return t;
		}).ToArray();
		choose.EasyTournament = levels[0];
		choose.MediumTournament = levels[1];
		choose.HardTournament = levels[2];
		choose.LegendaryTournament = levels[3];

		AndroidID android = androidGO.AddComponent<AndroidID>();
		// FirstTimeStartGame is added disabled, so it does not run until something enables it.
		androidGO.AddComponent<FirstTimeStartGame>().enabled = false;
		android.AndroidText = Label("AndroidText", androidGO);
		// These PlayerPrefs keys are handed to AndroidID as one list.
		android.PlayerPrefStrings = new List<string> { "Gold", "PowerUps", "Perks", "BoostPool", "CareerStage", "Training", "SkillPoints", "Champion" };
		android.DownloadingGO = Make("Downloading", androidGO);
		// The full version starts off, and proGO is the object linked to it.
		android.FullVersionBool = false;
		android.FullVersionGO = proGO;
		android.ServerAddress = server;
		Make("Tracking").AddComponent<UpdateTracking>().ServerAddress = server;
	}

	// ------------------------------------------------------------------ League

	static void League()
	{
		// The league view and the play-offs bracket start inactive. ShowGameObject and
		// ShowLeagueTournamentGO later bring them up.
		GameObject leagueGO = Make("League");
		GameObject view = Make("LeagueView", active: false);
		GameObject bracket = Make("PlayOffsBracket", active: false);
		GameObject fighters = Make("LeagueFighters");
		// League builds its own 16 fighters under LeagueFighters. They are new objects with the
		// same data as the Resources prefabs, not those prefabs.
		List<GameObject> available = Fighters.Select((f, i) => Fighter(f, i, fighters)).ToList();
		GameObject player1GO = Make("Player1GO");
		var bg = Make("BG").AddComponent<MeshRenderer>();

		LeagueScript league = leagueGO.AddComponent<LeagueScript>();
		// One row per league place, 16 in all, matching the count of Fighters. Each column below
		// puts one label in each row.
		GameObject[] rows = Enumerable.Range(0, 16).Select(i => Make("Row" + i, view)).ToArray();
		league.PlayerNames = Column(rows, "Name");
		league.Wins = Column(rows, "Wins");
		league.Looses = Column(rows, "Looses");
		league.KOs = Column(rows, "KOs");
		league.Points = Column(rows, "Points");
		league.ReservePlayer = Make("ReservePlayer");
		league.YourFighter = (GameObject)Resources.Load("Fighters/Legendary/YourFighter");
		league.LeagueStageText = Label("LeagueStage", view);
		league.EndOfLeagueWinBorderGO = Make("EndOfLeagueWin", active: false);
		league.EndOfLeagueLooseBorderGO = Make("EndOfLeagueLoose", active: false);
		league.GoldText = Label("LeagueGold", view);
		league.LeagueEndText = Label("LeagueEndText", league.EndOfLeagueWinBorderGO);
		// Only the start fight button is listed to hide.
		league.HideLeagueElementsGO = new[] { Make("StartFightBtn", view) };
		league.ShowLeagueTournamentGO = new[] { bracket };
		league.BGGO = bg.gameObject;
		league.LeagueMaterial = new Material("League");
		// ToList makes a second list, so LeagueScript and LeaguePlayer each hold their own list of
		// the same fighter objects. Changing one list leaves the other as it was.
		league.LeaguePlayers = available.ToList();
		league.Player1Text = Label("PairingPlayer1", view);
		league.Player2Text = Label("PairingPlayer2", view);
		league.Player1Flag = Picture("PairingFlag1", view);
		league.Player2Flag = Picture("PairingFlag2", view);

		LeaguePlayer chooser = leagueGO.AddComponent<LeaguePlayer>();
		GameObject stats = Make("FighterStats");
		chooser.Player1NameTxt = Label("FighterName", stats);
		chooser.Player1TotalStrengthText = Label("FighterStrength", stats);
		chooser.Player1CountryTxt = Label("FighterCountry", stats);
		chooser.Player1AgeTxt = Label("FighterAge", stats);
		chooser.AvaibleCharacters = available;
		chooser.PlayerBorder = Make("PlayerBorder");
		// LeaguePlayer, CreatePrefabPlayer and PlayOffs share this spawn object as the place for
		// player 1.
		chooser.Player1GO = player1GO;

		leagueGO.AddComponent<CreatePrefabPlayer>().SpawnPointGO = player1GO;
		leagueGO.AddComponent<ShowGameObject>().ShowGameObjects = new[] { view };
		leagueGO.AddComponent<LoadMenuScene>();

		PlayOffs playOffs = leagueGO.AddComponent<PlayOffs>();
		// Play-offs are added disabled. They do nothing until enabled.
		playOffs.enabled = false;
		playOffs.StorePlayersGO = Make("StorePlayers");
		playOffs.Player1GO = player1GO;
		playOffs.RandomizeGO = Make("Randomize");
		playOffs.BoxingRoadLogo = Make("BoxingRoadLogo", bracket);
		playOffs.LoseTextGO = Make("LoseText", bracket, false);
		playOffs.WinTextGO = Make("WinText", bracket, false);
		playOffs.FireWorksGO = Make("PlayOffsFireWorks", bracket, false);
		playOffs.TournamentLoseBord = Make("TournamentLoseBoard", bracket, false);
		// The lose and win boards each carry their own WinPlayOffs component.
		playOffs.TournamentLoseBord.AddComponent<WinPlayOffs>();
		playOffs.TournamentWinbord = Make("TournamentWinBoard", bracket, false);
		playOffs.TournamentWinbord.AddComponent<WinPlayOffs>();
		playOffs.PrefabGO = Make("Prefab");
		playOffs.PlayOffsMat = new Material("PlayOffs");
		// The play-offs and the league share the same background renderer object, each with its
		// own material.
		playOffs.BGGO = bg.gameObject;
		playOffs.StartBtnGO = Make("StartPlayOffsBtn", bracket, false);
		// The bracket narrows 8, 4, 2 by stage. Each stage has as many name labels as flag images,
		// and the flags start hidden.
		playOffs.TournamentNames = Row(bracket, "Stage1Name", 8).ToList();
		playOffs.TournamentImages = Flags(bracket, "Stage1Flag", 8);
		playOffs.TournamentNamesStage2 = Row(bracket, "Stage2Name", 4).ToList();
		playOffs.TournamentImagesStage2 = Flags(bracket, "Stage2Flag", 4);
		playOffs.TournamentNamesStage3 = Row(bracket, "Stage3Name", 2).ToList();
		playOffs.TournamentImagesStage3 = Flags(bracket, "Stage3Flag", 2);
		playOffs.KBLogoGO = Make("KBLogo");
		playOffs.TournamentLogoGO = Make("TournamentLogo", bracket, false);
		// Sixteen strength slots, one per league fighter, all starting at zero.
		playOffs.TotalStrengthTournament = Enumerable.Repeat(0f, 16).ToList();
	}

	/// <summary>
	/// Label i goes under row i, so rows must already exist. Its name is the column name plus the
	/// row index, such as Wins3 under Row3.
	/// </summary>
	static Text[] Column(GameObject[] rows, string name)
	{
		return rows.Select((row, i) => Label(name + i, row)).ToArray();
	}

	/// <summary>
	/// Unlike Column, all labels share one parent and differ only by their index suffix.
	/// </summary>
	static Text[] Row(GameObject parent, string name, int count)
	{
		return Enumerable.Range(0, count).Select(i => Label(name + i, parent)).ToArray();
	}

	/// <summary>
	/// The flag images are created inactive, to be shown per bracket slot.
	/// </summary>
	static List<Image> Flags(GameObject parent, string name, int count)
	{
		return Enumerable.Range(0, count).Select(i => Picture(name + i, parent, false)).ToList();
	}

	// ------------------------------------------------------------------ Fight

	static void Fight()
	{
		GameObject logic = Make("GameLogic");
		GameObject mid = Make("MidPosition");
		// PlayersInTheRing is set to 2.
		mid.AddComponent<MidPosition>().PlayersInTheRing = 2;
		GameObject camera = MainCamera();
		// The camera stands 3 units along x from the ring centre, looking across the line the
		// fighters stand on.
		camera.transform.position = new Vector3(3, 1.6f, 0);
		camera.AddComponent<CameraScript>();
		GameObject ui = Make("UI");
		GameObject sounds = Make("Sounds");
		sounds.AddComponent<AudioSource>();
		// Two Sounds objects are built. This one holds both the logo and win clips, while the
		// whoosh object below holds only the logo clip.
		Sounds win = sounds.AddComponent<Sounds>();
		win.BoxLogoSound = new AudioClip("Whoosh");
		win.WinSound = new AudioClip("Win");
		GameObject whoosh = Make("WhooshSounds");
		whoosh.AddComponent<AudioSource>();
		whoosh.AddComponent<Sounds>().BoxLogoSound = new AudioClip("Whoosh");

		GameObject p1 = Make("Player1", tag: "Player1");
		GameObject p2 = Make("Player2", tag: "Player2");
		// The fighters stand 1.2 apart on z. That is inside FightAnimation's Reach of 1.5, so
		// blows can land at once, and outside its ClinchDistance of 0.9. Each is 0.6 from the
		// centre, well inside RingRadius 2.5.
		p1.transform.position = new Vector3(0, 0, -0.6f);
		p2.transform.position = new Vector3(0, 0, 0.6f);
		// Both Fighter calls must finish before the lookups below. They create the Player1Body and
		// Player2Body colliders and the RandomRage and PlayerCollisonBreak components that the
		// next lines fetch.
		Fighter(p1, p2, logic, camera, ui, sounds, true);
		Fighter(p2, p1, logic, camera, ui, sounds, false);
		// Only player 2 gets an AI, matching InputScript.AIBool being set for the non-player-1
		// side.
		AI ai = p2.AddComponent<AI>();
		// The chained assignments start the current value and its starting value equal.
		ai.PunchInterval = ai.StartPunchInterval = 2.5f;
		ai.CounterAttackChance = ai.StartCounterAttackChance = 20;
		ai.StartDamagePercentage = 100;
		ai.InputScriptPlayer2 = p2.GetComponent<InputScript>();
		ai.PlayerMovementGO = logic;
		ai.Player1 = p1;
		ai.Player1Anim = p1.GetComponent<Animator>();
		ai.Player2Anim = p2.GetComponent<Animator>();
		p1.GetComponent<RandomRage>().Enemy = p2;
		p2.GetComponent<RandomRage>().Enemy = p1;
		p1.GetComponent<PlayerCollisonBreak>().EnemyBodyCollider = Engine.Find("Player2Body").GetComponent<Collider>();
		p2.GetComponent<PlayerCollisonBreak>().EnemyBodyCollider = Engine.Find("Player1Body").GetComponent<Collider>();

		PlayerMovement movement = logic.AddComponent<PlayerMovement>();
		movement.Player1 = p1;
		movement.Player2 = p2;
		movement.MidPositionGO = mid;
		logic.AddComponent<TouchScript>();
		// StartScript is added once and fetched again with GetComponent to set Player2. Both calls
		// refer to the same component.
		logic.AddComponent<StartScript>().Player1 = p1;
		logic.GetComponent<StartScript>().Player2 = p2;
		logic.AddComponent<ChallangeInGame>().Player2 = p2;
		logic.AddComponent<WinningByPoints>();
		GameObject scoreBoard = Make("ScoreBoard", ui);
		RoundPoints rounds = logic.AddComponent<RoundPoints>();
		rounds.ScoreBoardGO = scoreBoard;
		// Three rounds per fighter, with labels Round1Player1 to Round3Player2 starting inactive
		// on the scoreboard.
		rounds.RoundsTextPlayer1 = Enumerable.Range(1, 3).Select(i => Label("Round" + i + "Player1", scoreBoard, false)).ToArray();
		rounds.RoundsTextPlayer2 = Enumerable.Range(1, 3).Select(i => Label("Round" + i + "Player2", scoreBoard, false)).ToArray();
		rounds.Player1Name = Label("ScorePlayer1Name", scoreBoard);
		rounds.Player2Name = Label("ScorePlayer2Name", scoreBoard);

		GameObject boxingLogo = Make("BoxingLogo", ui);
		boxingLogo.AddComponent<Animator>();
		ReplayScript replay = logic.AddComponent<ReplayScript>();
		replay.Player1 = p1;
		replay.Player2 = p2;
		replay.MainCamera = camera;
		// ReplayCam looks up Player1Head and Player2Head by name, so these calls work only after
		// both Fighter calls. Each camera differs only in number and angle: -40, 60 and 150.
		replay.ReplayCam1 = ReplayCam(1, -40, p1, p2);
		replay.ReplayCam2 = ReplayCam(2, 60, p1, p2);
		replay.ReplayCam3 = ReplayCam(3, 150, p1, p2);
		replay.CelebrationCamPlayerWin = Make("CelebrationCamWin", active: false);
		replay.CelebrationCamPlayer1Loose = Make("CelebrationCamLoose", active: false);
		replay.BoxingLogo = boxingLogo;
		replay.SoundsGO = sounds;
		replay.WhooshSoundsGO = whoosh;
		replay.ParticlePapersGO = Make("ParticlePapers", active: false);
		replay.WinCamera1 = Make("WinCamera", active: false);

		// The win board copies the fighters' names into the round labels, so RoundPoints must
		// already have its name labels.
		GameObject board = WinBoardObject(p1, p2, logic, rounds);
		WinScript decide = logic.AddComponent<WinScript>();
		decide.Player1 = p1;
		decide.Player2 = p2;
		decide.WinBoardGO = board;
		logic.AddComponent<WinCareerScript>().CareerChampionBoardGO = Make("CareerChampionBoard", ui, false);

		GameObject miniBar = Make("MiniBar", ui);
		GameObject koCamera = Make("KOCamera", active: false);
		GameObject firstKOCamera = Make("FirstKOCamera", active: false);
		// Each fighter gets its own KO counter. Both share the same cameras, mini bar and game
		// logic, and differ only in the player1 flag.
		p1.GetComponent<HealthScript>().KOCount = KOCount(p1, p2, logic, camera, koCamera, firstKOCamera, miniBar, ui, true);
		p2.GetComponent<HealthScript>().KOCount = KOCount(p1, p2, logic, camera, koCamera, firstKOCamera, miniBar, ui, false);

		GameObject slowMotion = Make("SlowMotion");
		slowMotion.AddComponent<Slowmotion>();
		KeyInputScript keys = logic.AddComponent<KeyInputScript>();
		InputScript input1 = p1.GetComponent<InputScript>();
		keys.Player1GO = p1;
		keys.Player2GO = p2;
		keys.SlowMotionGO = slowMotion;
		// The key input uses player 1's own buttons. Fighter creates these only when player1 is
		// true, so this must follow that call.
		keys.ComboBtn1 = input1.ComboBtn1;
		keys.ComboBtn2 = input1.ComboBtn2;
		keys.ComboBtn3 = input1.ComboBtn3;
		keys.SuperPunchBtn1 = input1.SuperPunchBtn1;
		keys.SuperPunchBtn2 = input1.SuperPunchBtn2;
		keys.SuperPunchBtn3 = input1.SuperPunchBtn3;
		camera.AddComponent<ReScaleGO>().RescaleGOS = new[] { ui };

		GameObject powerUp = Make("PowerUpBtn", ui);
		powerUp.AddComponent<PowerUpScript>().Player1GO = p1;
		powerUp.GetComponent<PowerUpScript>().GameLogicGO = logic;

		GameObject ringEdge = Make("RingEdge");
		RingPos ring = ringEdge.AddComponent<RingPos>();
		ring.PlayerMovementGo = logic;
		ring.Player2 = p2;
		GameObject spot = Make("Light");
		spot.transform.position = new Vector3(0, 4, 0);
		spot.AddComponent<LightScript>();

		GameObject impact = Make("Impact");
		ImpactScript punchBag = impact.AddComponent<ImpactScript>();
		punchBag.ImpactForce = 50;
		punchBag.Head = Make("ImpactHead", impact);
		punchBag.Head.AddComponent<Rigidbody>();
		punchBag.Body = Make("ImpactBody", impact);
		punchBag.Body.AddComponent<Rigidbody>();

		ArenaObjects();
		// Built last, because the FightAnimation constructor finds each fighter's Ring and the
		// other's Body by name. Its Update becomes the engine's per-frame animation step.
		Engine.Animate = new FightAnimation(p1, p2, logic, ringEdge).Update;
	}

	/// <summary>
	/// Builds one fighter's colliders, health, input, rage and sound components. Every child name
	/// starts with the fighter's name, such as Player1LeftHand, and FightAnimation and ReplayCam
	/// find them by those names.
	/// </summary>
	static void Fighter(GameObject me, GameObject other, GameObject logic, GameObject camera, GameObject ui, GameObject sounds, bool player1)
	{
		string n = me.name;
		Animator anim = me.AddComponent<Animator>();
		me.AddComponent<AudioSource>();
		// Local helper that adds one tagged child collider named after the fighter and the part.
		Collider Part(string part, string tag)
		{
			return Make(n + part, me, tag: tag).AddComponent<Collider>();
		}
		Collider head = Part("Head", "Head"), body = Part("Body", "Body");
		// The ring collider is tagged Player for player 1 and Enemy for player 2. FightAnimation
		// passes it to the ring edge.
		Part("Ring", player1 ? "Player" : "Enemy");
		Collider leftHand = Part("LeftHand", "Untagged"), rightHand = Part("RightHand", "Untagged");
		Collider leftLeg = Part("LeftLeg", "Untagged"), rightLeg = Part("RightLeg", "Untagged");
		// All four limbs get a HitDetector that knows its own fighter's head, body and legs and
		// the enemy. FightAnimation sends OnTriggerEnter to these limb objects when a blow lands.
		foreach (Collider limb in new[] { leftHand, rightHand, leftLeg, rightLeg })
		{
			HitDetector hit = limb.gameObject.AddComponent<HitDetector>();
			hit.OwnHead = head;
			hit.OwnBody = body;
			hit.OwnLeftLeg = leftLeg;
			hit.OwnRightLeg = rightLeg;
			hit.PlayerAnim = anim;
			hit.Player = me;
			hit.Enemy = other;
		}

		// The KO bar starts hidden in the UI. Its fill child is set to 300 by 20.
		GameObject koBar = Make(n + "KOBar", ui, false);
		HealthScript health = me.AddComponent<HealthScript>();
		health.StartLife = 100;
		health.energyRegen = 5;
		health.KOBarAll = koBar;
		health.KoBar = Make(n + "KOBarFill", koBar);
		health.KoBar.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 20);

		InputScript input = me.AddComponent<InputScript>();
		input.Player1Bool = player1;
		input.AIBool = !player1;
		input.PlayerAnim = anim;
		input.PlayerMovementGO = logic;
		input.OtherPlayer = other;
		input.MainCameraGO = camera;
		// Both block chances are 30 for player 1 and 0 for player 2. BlockOffChance and
		// DodgeChance are the same for both.
		input.EnemyBlockChance = player1 ? 30 : 0;
		input.EnemyBlockChanceBody = player1 ? 30 : 0;
		input.BlockOffChance = 30;
		input.DodgeChance = 15;
		input.DamagePercentage = 100;
		input.DamagePercentageKicks = 100;
		input.AddRageDamageValue = 1;
		input.DefenseF = 50;
		input.AttackAgainBool = true;
		input.LeftHandCollider = leftHand.gameObject;
		input.RightHandCollider = rightHand.gameObject;
		input.LeftLegCollider = leftLeg.gameObject;
		input.RightLegCollider = rightLeg.gameObject;
		// Twelve punch damages and ten kick damages. That matches the count of punch codes 1 to 12
		// and kick codes 30 to 39 in FightAnimation's table.
		input.AttackDamageList = new List<float> { 4, 6, 7, 4, 6, 7, 3, 4, 5, 3, 4, 5 };
		input.AttackDamageLegKicksList = new List<float> { 6, 8, 10, 12, 12, 14, 14, 15, 16, 18 };
		input.SpecialKicks = new List<int> { 1, 2, 3, 4, 5, 6, 7 };
		// Each name must match a public instance field of InputScript. Otherwise GetField returns
		// null and the SetValue call throws. Each effect object starts inactive with its own
		// Animator.
		foreach (string drop in new[] { "LeftHitDrops", "RightHitDrops", "FrontHitDrops", "LeftHitBlood", "RightHitBlood", "FrontHitBlood" })
		{
			GameObject o = Make(n + drop, me, false);
			o.AddComponent<Animator>();
			typeof(InputScript).GetField(drop).SetValue(input, o);
		}
		input.HeadPunch = new AudioClip("HeadPunch");
		input.LegKick = new AudioClip("LegKick");
		input.BlockSound = new AudioClip("Block");
		input.StartHardSound1 = new AudioClip("StartHard1");
		input.StartHardSound2 = new AudioClip("StartHard2");
		input.StartHardSound3 = new AudioClip("StartHard3");
		input.HardPainSound1 = new AudioClip("HardPain1");
		input.HardPainSound2 = new AudioClip("HardPain2");
		// Only player 1 gets on-screen combo and super punch buttons and bars. Player 2's input
		// leaves these fields unset.
		if (player1)
		{
			input.ComboBtn1 = Button("ComboBtn1", ui);
			input.ComboBtn2 = Button("ComboBtn2", ui);
			input.ComboBtn3 = Button("ComboBtn3", ui);
			input.ComboBar = Picture("ComboBar", ui, false);
			input.ComboBarInterval = 5;
			input.SuperPunchBtn1 = Button("SuperPunchBtn1", ui);
			input.SuperPunchBtn2 = Button("SuperPunchBtn2", ui);
			input.SuperPunchBtn3 = Button("SuperPunchBtn3", ui);
			input.SuperPunchBar = Picture("SuperPunchBar", ui);
			input.SuperPunchBar.GetComponent<RectTransform>().sizeDelta = new Vector2(200, 20);
			input.SuperPunchBorder = Make("SuperPunchBorder", ui);
			input.SuperPunchIntervall = 8;
		}

		RandomRage rage = me.AddComponent<RandomRage>();
		rage.RandomRangePercentage = 20;
		rage.Interval = 5;
		rage.AddDamageValue = 1.5f;
		rage.SoundsGO = sounds;
		rage.RageSound = new AudioClip("Rage");
		rage.AIBool = !player1;
		rage.RageImgPlayer = Make(n + "RageImg", ui, false);
		rage.RageImgPlayer.AddComponent<Animator>();
		rage.RageBGImage = Make(n + "RageBG", ui, false);
		rage.RageBGImage.AddComponent<Animator>();
		me.AddComponent<MotionPlayer>().ComeOnSound = new AudioClip("ComeOn");
		PlayerSounds steps = me.AddComponent<PlayerSounds>();
		steps.Player1Bool = player1;
		steps.FoodStepSound = new AudioClip("Step");
		// The break component gets only the Animator here. Fight sets its EnemyBodyCollider once
		// both fighters exist.
		PlayerCollisonBreak contact = me.AddComponent<PlayerCollisonBreak>();
		contact.PlayerAnim = anim;
	}

	/// <summary>
	/// The Image and the Button are both added disabled.
	/// </summary>
	static GameObject Button(string name, GameObject parent)
	{
		GameObject o = Make(name, parent);
		o.AddComponent<Image>().enabled = false;
		o.AddComponent<Button>().enabled = false;
		return o;
	}

	static GameObject ReplayCam(int number, float angle, GameObject p1, GameObject p2)
	{
		// All three replay cameras start inactive at the same position. Angle and the shared
		// distance settings place them around the fighters.
		GameObject o = Make("ReplayCam" + number, active: false);
		o.transform.position = new Vector3(2, 1.5f, 2);
		ReplayCams cam = o.AddComponent<ReplayCams>();
		cam.Player1 = p1;
		cam.Player2 = p2;
		cam.Player1Head = Engine.Find("Player1Head");
		cam.Player2Head = Engine.Find("Player2Head");
		cam.ReplayCamNumber = number;
		cam.Angle = angle;
		cam.Offset = new Vector3(0, 1.5f, 0);
		cam.distance = 2.5f;
		cam.StartDistance = 3;
		cam.SpeedOfCam = 0.8f;
		return o;
	}

	static KOText KOCount(GameObject p1, GameObject p2, GameObject logic, GameObject camera, GameObject koCamera, GameObject firstKOCamera, GameObject miniBar, GameObject ui, bool player1)
	{
		GameObject o = Make((player1 ? "Player1" : "Player2") + "KOCount", ui, false);
		o.AddComponent<AudioSource>();
		KOText ko = o.AddComponent<KOText>();
		ko.KoImageText = o.AddComponent<Image>();
		ko.Player1bool = player1;
		// Both flag fields, which differ only in case, are set to the same value.
		ko.Player1Bool = player1;
		ko.GameLogicGO = logic;
		ko.KOCamera = koCamera;
		ko.MainCamera = camera;
		ko.FirstKOCameraGO = firstKOCamera;
		// Ten KO sprites, KO1 through KO10.
		ko.KOSprites = Enumerable.Range(1, 10).Select(i => new Sprite("KO" + i)).ToArray();
		ko.KoCounterSound = new AudioClip("KOCount");
		// The eye-close image is named after this counter, such as Player1KOCountEyeClose, so the
		// two counters' images do not share a name.
		ko.KOEyeCloseImg = Make(o.name + "EyeClose", ui);
		ko.Player1GO = p1;
		ko.Player2GO = p2;
		ko.MiniBarGO = miniBar;
		return ko;
	}

	static GameObject WinBoardObject(GameObject p1, GameObject p2, GameObject logic, RoundPoints rounds)
	{
		GameObject o = Make("WinBoard", active: false);
		o.AddComponent<AudioSource>();
		o.AddComponent<LoadMenuScene>();
		WinBoard board = o.AddComponent<WinBoard>();
		board.Player1 = p1;
		board.Player2 = p2;
		board.GameLogicGO = logic;
		board.CashSound = new AudioClip("Cash");
		board.VictoryLooseText = Label("VictoryLoose", o, false);
		foreach (string field in new[] { "NamePlayer1", "NamePlayer2", "TotalPunchesPlayer1", "TotalPunchesPlayer2", "TotalPunchesStartedPlayer1",
			"TotalPunchesStartedPlayer2", "PunchPercentagePlayer1", "PunchPercentagePlayer2", "TotalKicksPlayer1", "TotalKicksPlayer2",
			"TotalKicksStartedPlayer1", "TotalKicksStartedPlayer2", "KicksPercentagePlayer1", "KicksPercentagePlayer2", "TotalStrikesPlayer1",
			"TotalStrikesPlayer2", "TotalStrikesStartedPlayer1", "TotalStrikesStartedPlayer2", "TotalStrikesPercentagePlayer1",
			"TotalStrikesPercentagePlayer2", "TotalPointsText" })
		{
			// Each name must match a public field of WinBoard holding a Text, or the reflection
			// call throws. NamePlayer1 and NamePlayer2 are filled here before they are read below.
			typeof(WinBoard).GetField(field).SetValue(board, Label(field, o));
		}
		// The own fighter (LeaguePlayer 1000) fights the league and play-offs under his own name.
		bool own = PlayerPrefs.GetInt("LeaguePlayer") == 1000 && (PlayerPrefs.GetInt("LastScene") == 15 || PlayerPrefs.GetInt("LastScene") == 16);
		// The names are read from PlayerPrefs as the Fight scene is built. If LeaguePlayer is 1000
		// but LastScene is neither 15 nor 16, Player1Name and Player1Surname are used.
		board.NamePlayer1.text = own ? PlayerPrefs.GetString("PlayerName") + " " + PlayerPrefs.GetString("PlayerSurName")
			: PlayerPrefs.GetString("Player1Name") + " " + PlayerPrefs.GetString("Player1Surname");
		board.NamePlayer2.text = PlayerPrefs.GetString("Player2Name") + " " + PlayerPrefs.GetString("Player2Surname");
		// The scoreboard copies the board's text, so both show the same names.
		rounds.Player1Name.text = board.NamePlayer1.text;
		rounds.Player2Name.text = board.NamePlayer2.text;
		return o;
	}

	static void ArenaObjects()
	{
		// Every arena variant starts inactive. ArenaScript is given them all. Only the two coaches
		// start active.
		GameObject arenaGO = Make("Arena");
		ArenaScript arena = arenaGO.AddComponent<ArenaScript>();
		arena.GYMArenaGO = Make("GYMArena", arenaGO, false);
		arena.SmallArenaGO = Make("SmallArena", arenaGO, false);
		arena.MediumArenaGO = Make("MediumArena", arenaGO, false);
		arena.BigArenaGO = Make("BigArena", arenaGO, false);
		arena.ChallangeRingGO = Make("ChallangeRing", arenaGO, false);
		arena.RingMaterial = new Material("Ring");
		arena.BloodRingMaterial = new Material("BloodRing");
		arena.GymSoundGO = Make("GymSound", arenaGO, false);
		arena.NormalSoundGO = Make("NormalSound", arenaGO, false);
		arena.CoachP1 = Make("CoachP1", arenaGO);
		arena.CoachP2 = Make("CoachP2", arenaGO);
	}
}
