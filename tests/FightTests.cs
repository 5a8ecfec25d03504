/*
 * Drives fights in the Fight scene and checks what the scripts record and show: life, energy, hit
 * and block counters, animator parameters, buttons, cameras and the time scale. Fight prepares
 * each test. It boots the game, loads the scene and runs one frame. It then sets the AI's activity
 * and zeroes the block, dodge, counter and rage chances, so hits land unless a test raises a
 * chance again. After that, tests advance time with Engine.Step or Engine.Run and compare the
 * results with exact numbers, and most of them end with NoErrors.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static TestGame;

/// <summary>
/// The fight as the scene joins its scripts: keys and clicks through the example's shell, frames
/// through the engine, clips and contacts played by the example's FightAnimation.
/// </summary>
public class FightTests
{
	/// <summary>
	/// Each property is expression-bodied, so every read repeats the lookup by object name and
	/// nothing is kept from an earlier scene load.
	/// </summary>
	static InputScript In1 => Get<InputScript>("Player1");
	static InputScript In2 => Get<InputScript>("Player2");
	static HealthScript Health1 => Get<HealthScript>("Player1");
	static HealthScript Health2 => Get<HealthScript>("Player2");
	static Animator Anim1 => Get<Animator>("Player1");
	static Animator Anim2 => Get<Animator>("Player2");
	static PlayerMovement Movement => Get<PlayerMovement>("GameLogic");
	static Vector3 Pos(string name) => Find(name).transform.position;

	/// <summary>
	/// A quick fight with no chance left to the dice: player 2 neither blocks nor dodges player 1,
	/// nobody rages or counters, and the AI waits unless asked for.
	/// </summary>
	static void Fight(bool ai = false)
	{
		Program.Start(NoServer);
		// Written before the load. The league screens store 15 and 16 here when they start a
		// fight, as LeagueTests checks.
		PlayerPrefs.SetInt("LastScene", 1);
		SceneManager.LoadScene("Fight");
		// The chances below are set only after this first frame, once the scene's own start-up has
		// run.
		Engine.Step();
		Get<AI>("Player2").enabled = ai;
		Get<AI>("Player2").CounterAttackChance = 0;
		// These chances sit on player 1's script but decide how player 2 answers player 1's hits,
		// as the block and dodge tests show; at 0, player 1's hits land.
		In1.EnemyBlockChance = In1.EnemyBlockChanceBody = In1.DodgeChance = 0;
		Get<RandomRage>("Player1").RandomRangePercentage = 0;
		Get<RandomRage>("Player2").RandomRangePercentage = 0;
	}

	/// <summary>A key, then the frames until the move's clip is over.</summary>
	static void Strike(string key, float seconds = 0.6f)
	{
		Do("key " + key);
		// 0.6 s covers a punch; kicks and specials pass 0.9 s in these tests.
		Engine.Run(seconds);
	}

	/// <summary>
	/// Reads the Image component's enabled flag, not whether its object is active.
	/// </summary>
	static bool Shown(string button) => Get<Image>(button).enabled;

	[Fact]
	public void KeysLandPunchesAndKicksOnPlayer2()
	{
		Fight();
		Strike("q");
		// A jab costs 4 life, 100 to 96; the last argument compares to three decimal places.
		Assert.Equal(96, Health2.life, 3);
		Strike("a");
		// The body punch on key a costs 3 more, 96 to 93, and both keys count as punches.
		Assert.Equal(93, Health2.life, 3);
		Assert.Equal(2, In1.TotalPunches);
		Assert.Equal(2, In1.TotalPunchesStarted);
		Strike("1", 0.9f);
		// The kick on key 1 costs 6, 93 to 87, and leaves the punch count at 2.
		Assert.Equal(87, Health2.life, 3);
		Assert.Equal(1, In1.TotalKicks);
		Assert.Equal(1, In1.TotalKicksStarted);
		Assert.Equal(2, In1.TotalPunches);
		// A hard kick to the body after earlier hits counts as a kick too.
		Strike("2", 0.9f);
		Assert.Equal((2, 2), (In1.TotalKicks, In1.TotalPunches));
		NoErrors();
	}

	[Fact]
	public void AIAttacksPlayer1OnItsTimer()
	{
		Fight(ai: true);
		// For two seconds player 1 takes no hit. Within the next half second the AI's first attack
		// lands, and exactly one attack has started.
		Engine.Run(2);
		Assert.Equal(100, Health1.life);
		Engine.Run(0.5f);
		Assert.True(Health1.life < 100);
		Assert.Equal(1, In2.TotalKicksStarted + In2.TotalPunchesStarted);
		NoErrors();
	}

	[Fact]
	public void AIAttacksAgainAfterAStepBackQueuedBehindPunches()
	{
		Fight(ai: true);
		Do("key e d", "key left");
		Engine.Run(3);
		// Three seconds after the punches and step back are queued, no next attack is pending. The
		// AI's started attacks are counted from here and must grow within five more seconds.
		Assert.False(In1.NextAttackBool);
		int started = In2.TotalKicksStarted + In2.TotalPunchesStarted;
		Engine.Run(5);
		Assert.True(In2.TotalKicksStarted + In2.TotalPunchesStarted > started);
		NoErrors();
	}

	[Fact]
	public void AICountersPlayer1sPunch()
	{
		Fight(ai: true);
		// Raised after Fight zeroed it, so the counter is certain.
		Get<AI>("Player2").CounterAttackChance = 100;
		Do("key q");
		// No counter has begun at the moment of the key. Within 0.15 s player 2 starts one attack
		// and player 1 is barred from attacking.
		Assert.Equal(0, Anim2.GetInteger("Attack"));
		Engine.Run(0.15f);
		Assert.NotEqual(0, Anim2.GetInteger("Attack"));
		Assert.Equal(1, In2.TotalPunchesStarted + In2.TotalKicksStarted);
		Assert.True(In1.CantAttackBool);
		NoErrors();
	}

	[Fact]
	public void RightShiftBlocksPlayer2sHitsUntilReleased()
	{
		Fight();
		Do("hold rshift");
		// LeftJab is called on player 2's script directly, so the AI plays no part.
		In2.LeftJab();
		Engine.Run(0.6f);
		Assert.True(Anim1.GetBool("BlockUp"));
		Assert.Equal(1, In2.TotalBlocks);
		// A blocked jab still costs 0.3 of its 4: 100 - 1.2 = 98.8.
		Assert.Equal(100 - 4 * 0.3f, Health1.life, 3);

		Do("release rshift");
		In2.LeftJab();
		Engine.Run(0.6f);
		Assert.False(Anim1.GetBool("BlockUp"));
		Assert.Equal(1, In2.TotalBlocks);
		// With the key released, the next jab lands in full, 98.8 - 4 = 94.8, and the block count
		// stays at 1.
		Assert.Equal(100 - 4 * 0.3f - 4, Health1.life, 3);

		Do("click Player2 BlockChanceHeadSlider 0.5");
		// The slider's 0.5 is stored as the percentage 50.
		Assert.Equal(50, In2.EnemyBlockChance);
		NoErrors();
	}

	[Fact]
	public void Player2DodgesAJabUntilItsClipEnds()
	{
		Fight();
		// Far above 100, so player 2 dodges the jab.
		In1.DodgeChance = 1000;
		Do("key q");
		Assert.True(Anim2.GetBool("DodgeBool"));
		Engine.Run(0.5f);
		// The dodged jab leaves life at 100 and counts as started but not as landed.
		Assert.Equal(100, Health2.life);
		Assert.Equal(0, In1.TotalPunches);
		Assert.Equal(1, In1.TotalPunchesStarted);
		Engine.Run(0.3f);
		// After 0.8 s the dodge flag is off, layer 2's weight is 0.6 and the hand's scale is back
		// to one.
		Assert.False(Anim2.GetBool("DodgeBool"));
		Assert.Equal(0.6f, Anim2.GetLayerWeight(2));
		Assert.Equal(Vector3.one, Find("Player1LeftHand").transform.localScale);
		NoErrors();
	}

	[Fact]
	public void LandedHitsFillComboAndSpecialButtonsThatFire()
	{
		Fight();
		for (int i = 0; i < 4; i++) Strike("q");
		// Four landed jabs do not show the combo button; the fifth shows it with its Button
		// enabled.
		Assert.False(Shown("ComboBtn1"));
		Strike("q");
		Assert.True(Shown("ComboBtn1"));
		Assert.True(Get<Button>("ComboBtn1").enabled);

		float life = Health2.life;
		Strike("1", 0.9f);
		Assert.False(Shown("ComboBtn1"));
		// Key 1 with the combo shown takes 6 life and hides the button.
		Assert.Equal(life - 6, Health2.life, 3);

		Strike("q");
		Assert.False(Shown("SuperPunchBtn1"));
		Strike("q");
		// Two more jabs, seven landed in all, show the super punch button.
		Assert.True(Shown("SuperPunchBtn1"));

		life = Health2.life;
		Strike("4", 0.9f);
		Assert.False(Shown("SuperPunchBtn1"));
		// Key 4 takes 14 and shows player 2's KO bar, which is hidden again once KoBarTime has
		// passed.
		Assert.Equal(life - 14, Health2.life, 3);
		Assert.True(Find("Player2KOBar").activeSelf);
		Engine.Run(Health2.KoBarTime);
		Assert.False(Find("Player2KOBar").activeSelf);

		// Landed specials take turns with the two pain sounds.
		Strike("5", 0.9f);
		// Only HardPain clips are kept, in the order played, so exactly HardPain1 and then
		// HardPain2 have played by the end of key 5's move.
		Assert.Equal(new[] { "HardPain1", "HardPain2" }, Get<AudioSource>("Player1").Played.Select(c => c.name).Where(n => n.StartsWith("HardPain")));
		NoErrors();
	}

	[Fact]
	public void RageRaisesDamageForTenSeconds()
	{
		Fight();
		RandomRage rage = Get<RandomRage>("Player1");
		rage.RandomRangePercentage = 100;
		// At 100% the roll starts rage at the first interval: the image is still off 0.1 s before
		// Interval and on 0.1 s after it.
		Engine.Run(rage.Interval - 0.1f);
		Assert.False(Find("Player1RageImg").activeSelf);
		Engine.Run(0.2f);
		Assert.True(Find("Player1RageImg").activeSelf);
		Assert.Equal(rage.AddDamageValue, In1.AddRageDamageValue);
		// Energy regeneration of 5 rises by half to 7.5, and the jab's 4 is multiplied by
		// AddDamageValue.
		Assert.Equal(5 * 1.5f, Health1.energyRegen);
		Strike("q");
		Assert.Equal(100 - 4 * rage.AddDamageValue, Health2.life, 3);

		// Rage began within the 0.2 s before the check above. After the 0.6 s jab and 8.8 s more,
		// it has run 9.4 to 9.6 s and is still on. Another 0.8 s brings it to 10.2 to 10.4 s, past
		// its ten seconds.
		Engine.Run(8.8f);
		Assert.True(Find("Player1RageImg").activeSelf);
		Engine.Run(0.8f);
		Assert.False(Find("Player1RageImg").activeSelf);
		Assert.Equal(1, In1.AddRageDamageValue);
		Assert.Equal(5, Health1.energyRegen);

		// The AI's rage, with no background image of its own, speeds its punches up and ends too.
		RandomRage rage2 = Get<RandomRage>("Player2");
		AI ai = Get<AI>("Player2");
		rage2.RageBGImage = null;
		rage2.RandomRangePercentage = 100;
		Engine.Run(rage2.Interval + 0.1f);
		// The AI's punch interval halves during rage and returns to StartPunchInterval once rage
		// ends.
		Assert.Equal(ai.StartPunchInterval / 2, ai.PunchInterval);
		Engine.Run(10.2f);
		Assert.Equal(ai.StartPunchInterval, ai.PunchInterval);
		NoErrors();
	}

	[Fact]
	public void ZeroLifeCountsPlayer1OutToTheKnockout()
	{
		Fight();
		// Four life against a jab's 4 damage reaches exactly 0.
		Health1.life = 4;
		In2.LeftJab();
		Engine.Run(0.3f);
		Assert.Equal(0, Health1.life);
		KOText count = Get<KOText>("Player1KOCount");
		Assert.True(count.gameObject.activeSelf);
		Engine.Run(5);
		// Five seconds into the count it reads 4 or 5.
		Assert.InRange(count.KoCounter, 4, 5);
		Assert.False(Find("FirstKOCamera").activeSelf);

		// After 11.5 s in all, the count is hidden and the first KO camera is on. The replay has
		// also counted one camera, touch input is off and the KnockOut clip has played.
		Engine.Run(6.5f);
		Assert.False(count.gameObject.activeSelf);
		Assert.True(Find("FirstKOCamera").activeSelf);
		Assert.Equal(1, Get<ReplayScript>("GameLogic").CamCounter);
		Assert.False(Get<TouchScript>("GameLogic").enabled);
		Assert.Contains("KnockOut", Anim1.Played);
		NoErrors();
	}

	[Fact]
	public void PowerUpButtonHealsPlayer1Once()
	{
		Fight();
		PlayerPrefs.SetInt("PowerUps", 3);
		Health1.life = 50;
		Do("click PowerUpBtn PowerUpBtnClicked");
		// One use heals a twentieth of StartLife, takes one stored power-up and hides the button.
		Assert.Equal(50 + Health1.StartLife / 20, Health1.life);
		Assert.Equal(2, PlayerPrefs.GetInt("PowerUps"));
		Assert.False(Find("PowerUpBtn").activeSelf);
		NoErrors();
	}

	[Fact]
	public void ArrowsTurnBothFightersAroundTheirMidpoint()
	{
		Fight();
		Vector3 p1 = Pos("Player1"), p2 = Pos("Player2");
		Do("key up");
		Engine.Run(Movement.MovementTime + 0.1f);
		Vector3 q1 = Pos("Player1"), q2 = Pos("Player2");
		Assert.True(Vector3.Distance(p1, q1) > 0.3f);
		// The fighters' distance and their midpoint stay the same, so both turned about that
		// midpoint.
		Assert.Equal(Vector3.Distance(p1, p2), Vector3.Distance(q1, q2), 3);
		Assert.Equal(0, Vector3.Distance((p1 + p2) / 2, (q1 + q2) / 2), 3);
		Engine.Run(0.5f);
		// Once MovementTime has passed, nothing moves further.
		Assert.Equal(q1, Pos("Player1"));

		Do("key down");
		Engine.Run(Movement.MovementTime + 0.1f);
		// Down undoes up and returns both fighters to their start.
		Assert.Equal(0, Vector3.Distance(p1, Pos("Player1")), 3);
		Assert.Equal(0, Vector3.Distance(p2, Pos("Player2")), 3);
		NoErrors();
	}

	[Fact]
	public void LeftArrowStepsBackThenComesBackWithinReach()
	{
		Fight();
		Do("key left");
		Engine.Run(0.5f);
		// Half a second in, player 1 has stepped back beyond 1.8.
		Assert.True(Movement.distanceToPlayers > 1.8f);
		Assert.True(Anim1.GetBool("BigStepBackward"));
		Engine.Run(1.5f);
		Assert.False(Anim1.GetBool("BigStepBackward"));
		Assert.False(Movement.EndStepBackwardPalyer1);
		// After 2 s the step is over and player 1 stands within 0.1 below Reach.
		Assert.InRange(Movement.distanceToPlayers, Movement.Reach - 0.1f, Movement.Reach);
		// Close enough for the bodies to touch.
		Assert.True(Movement.distanceToPlayers < FightAnimation.ClinchDistance);
		NoErrors();
	}

	[Fact]
	public void RingEdgeMovesAFighterBeyondTheRingRadius()
	{
		Fight();
		// Placed 0.1 outside the ring radius; one frame is enough for RingEdge to flag player 2
		// and for movement to start.
		Find("Player2").transform.position = new Vector3(0, 0, FightAnimation.RingRadius + 0.1f);
		Engine.Step();
		Assert.True(Get<RingPos>("RingEdge").Player2bool);
		Assert.True(Movement.Player2MovementBool || Movement.TurnAroundRight);
		NoErrors();
	}

	[Fact]
	public void SpaceSlowsOnEvenPressCountsAndRestoresOnOdd()
	{
		Fight();
		Do("key space");
		// The first press slows time, the second restores 1 and the third slows it again.
		Assert.True(Time.timeScale < 1);
		Do("key space");
		Assert.Equal(1, Time.timeScale);
		Do("key space");
		Assert.True(Time.timeScale < 1);
		NoErrors();
	}

	[Fact]
	public void LifeAndEnergyStayWithinTheirBounds()
	{
		Fight();
		HealthScript h = Health2;
		h.GetLife(50, 0);
		// Life is capped at StartLife and floored at 0; energy likewise at FullEnergy and 0.
		Assert.Equal(h.StartLife, h.life);
		h.GetLife(-1000, 1);
		Assert.Equal(0, h.life);
		h.GetEnergy(1000);
		Assert.Equal(h.FullEnergy, h.energy);
		h.GetEnergy(-h.FullEnergy / 2);
		h.StromatchHit(-0.3f);
		// Energy is halved, then StromatchHit(-0.3) takes 30% of what is left, giving FullEnergy /
		// 2 × 0.7.
		Assert.Equal(h.FullEnergy / 2 * 0.7f, h.energy, 3);
		h.GetEnergy(-1000);
		Assert.Equal(0, h.energy);
	}

	[Fact]
	public void KnockoutIsSentOnce()
	{
		Fight();
		KOText count = Get<KOText>("Player1KOCount");
		Health1.GetLife(-1000, 1);
		Engine.Run(2.5f);
		// 2.5 s after the knockout the count reads 2, and a further hit leaves it at 2.
		Assert.Equal(2, count.KoCounter);
		Health1.GetLife(-5, 1);
		Assert.Equal(2, count.KoCounter);
		Engine.Run(10);
		Assert.False(count.gameObject.activeSelf);
		// Once the count has run out and hidden itself, more damage does not show it again.
		Health1.GetLife(-5, 1);
		Assert.False(count.gameObject.activeSelf);
	}

	[Fact]
	public void BlockRollAlwaysBlocksAtHundredAndNeverAtZero()
	{
		Fight();
		foreach (float chance in new[] { 100f, 0f })
		{
			In1.EnemyBlockChance = In1.EnemyBlockChanceBody = chance;
			for (int i = 0; i < 200; i++)
			{
				// NoBlockBool is put back to false before each roll, so all 200 rolls start alike.
				// At 100 each roll must block, and at 0 none may.
				In2.NoBlockBool = false;
				In1.BlockingCalc();
				Assert.Equal(chance == 100, In2.BlockUPBool);
				In2.NoBlockBool = false;
				In1.BlockingBodyCalc();
				Assert.Equal(chance == 100, In2.BlockDownBool);
			}
		}

		// A blocked body punch keeps the guard low each second that it holds.
		In1.EnemyBlockChanceBody = 100;
		// With no chance of the guard dropping, a blocked body punch held for 1.5 s leaves
		// BlockDown on and BlockUp off.
		In1.BlockOffChance = 0;
		Engine.Run(1);
		Strike("a", 1.5f);
		Assert.Equal(1, In1.TotalBlocks);
		Assert.Equal((true, false), (Anim2.GetBool("BlockDown"), Anim2.GetBool("BlockUp")));
	}
}
