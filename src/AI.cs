/*
 * Drives a computer-controlled fighter each frame. Every five seconds it rerolls a stance that
 * rescales punch interval, counter chance and damage. While the opponent is within 1.5 units it
 * times punches off PunchInterval. Each attack goes through SpecialRandomHits: when the combined
 * kick-and-punch count is a nonzero multiple of 9 it fires the next super kick, otherwise it falls
 * back to RandomHits on the rolled PunchesInt. A landed attack can set HitStrikes, which adds one
 * or two follow-up hits after a half-second delay once the opponent is idle. CounterAttack rolls
 * reactive strikes through RegularKicksRandomHits and RandomHitsCounter in the same way.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;
using Object = System.Object;


public class AI : MonoBehaviour 
{
	/// <summary>
	/// Seconds between the AI's own punches while in range. The stance triggers reset it from
	/// StartPunchInterval, and above 50 energy it is divided by 1.15.
	/// </summary>
	public float PunchInterval = 4.0f;
	/// <summary>
	/// Accumulates only while the fighters are within 1.5 units, and is reset whenever an attack is
	/// queued or a follow-up combo fires.
	/// </summary>
	public float PunchTimer;
	// Random Hits 
	private int PunchesInt;
	/// <summary>
	/// Set when the punch timer expires; the same Update pass consumes it and clears it again.
	/// </summary>
	public bool PunchRandomBool;
	public float InterruptingPercentage;
	public InputScript InputScriptPlayer2;

	public GameObject PlayerMovementGO;
	public GameObject Player1;
	public Animator Player1Anim;
	public Animator Player2Anim;


	public float StartPunchInterval;
	public float StartCounterAttackChance;


	private int PunchCounter;

	public float StartDamagePercentage;
	public int NEXTHITINT;

	public int KickCounter;
	public int KickLoop;

	/// <summary>
	/// Position in the three-step super kick cycle used by SpecialRandomHits; it wraps to 0 after
	/// the third kick.
	/// </summary>
	public int SpecialKickCounter;
	public int KickLoop2;

	// Library of random kicks when the Player walks into the Punch.
	private int regularKickCounter = 0;
	/// <summary>
	/// Last combined kick-and-punch total seen by RegularKicksRandomHits, so a repeated call at the
	/// same multiple of 4 falls through to a random counter instead of a second hard kick.
	/// </summary>
	private int OldKick;
	/// <summary>
	/// Same guard as OldKick, but for the multiples of 9 handled in SpecialRandomHits.
	/// </summary>
	private int OldSpecialKick;

	/// <summary>
	/// Counter move index 1–18, set by CounterAttack and read by RandomHitsCounter.
	/// </summary>
	private int CounterAttackInt;
	/// <summary>
	/// Hard-kick chain step shared by RandomHits cases 19 and 20.
	/// </summary>
	private int KickCounterINT;
	/// <summary>
	/// Queues a follow-up combo; cleared when energy drops below 25 or after the combo fires.
	/// </summary>
	private bool HitStrikes;
	private float HitStrikeTimer;

	/// <summary>
	/// CounterAttack fires when a 1–1000 roll is below ten times this value, so 20 gives roughly a
	/// 20% chance.
	/// </summary>
	public float CounterAttackChance;
	private bool CounterAttackBool;

	public bool NoEnergyHitOnce;
	public float ComboDoneTimer;
	/// <summary>
	/// While true, Update skips all punch logic and CounterAttack does nothing; Update clears it
	/// 1.25 seconds later.
	/// </summary>
	public bool ComboDoneBool;

	/// <summary>
	/// Counts toward the five-second stance reroll.
	/// </summary>
	private float TriggerTimer;
	public bool PracticeBool;
	/// <summary>
	/// LittleDelayF times the 0.5 second wait of a pending follow-up combo, which AttackBool marks.
	/// </summary>
	private float LittleDelayF;
	private bool AttackBool;
	public bool PassivPlayed;


	/// <summary>
	/// Aggressive stance: base punch interval, with damage at 1.2 times and counter chance at 1.25
	/// times their starting values, so a starting chance of 20 becomes 25.
	/// </summary>
	public void AgressivTrigger ()
	{
		PunchInterval = StartPunchInterval ;
		this.gameObject.GetComponent<InputScript> ().DamagePercentage = StartDamagePercentage * 1.2f;
		CounterAttackChance = StartCounterAttackChance * 1.25f;
		Debug.Log ("AgressivTrigger");
	}

	/// <summary>
	/// Defensive stance: punches 1.2 times slower (4 s becomes 4.8 s), counters at 0.85 times the
	/// starting chance, and base damage.
	/// </summary>
	public void DefensivTrigger ()
	{
		PunchInterval = StartPunchInterval * 1.2f;
		CounterAttackChance = StartCounterAttackChance* 0.85f;
		this.gameObject.GetComponent<InputScript> ().DamagePercentage = StartDamagePercentage;
		Debug.Log ("DefensivTrigger");
	}

	public void MixedTrigger()
	{
		CounterAttackChance = StartCounterAttackChance;
		PunchInterval = StartPunchInterval;
		this.gameObject.GetComponent<InputScript> ().DamagePercentage = StartDamagePercentage ;
		Debug.Log ("NormalTrigger");
	}



	/// <summary>
	/// Picks one of the three stances with roughly equal odds.
	/// </summary>
	void AgressionFunc ()
	{
		// A float roll in 1000–3999, divided by 1000 and truncated, gives 1, 2 or 3; for example
		// 2750 becomes 2.75 and then 2, the defensive stance.
		float AgressionFloat = UnityEngine.Random.Range (1000f, 3999f);
		AgressionFloat /= 1000;
		int AgressionINT = (int)AgressionFloat;
		if (AgressionINT == 1) {
			AgressivTrigger ();
		}
		if (AgressionINT == 2) {
			DefensivTrigger ();
		}

		if (AgressionINT == 3) {
			MixedTrigger ();
		}


	}

	/// <summary>
	/// TotalKicks plus TotalPunches on this object's InputScript is the trigger count. At each
	/// nonzero multiple of 4 not yet handled, it plays the next hard kick in a 1-2-3 cycle;
	/// otherwise it plays a counter chosen by CounterAttackInt.
	/// </summary>
	public void RegularKicksRandomHits ()
	{
		Debug.Log ("COUNTER ATTACK!");
		int LibraryCounterInt =  this.GetComponent<InputScript> ().TotalKicks + this.GetComponent<InputScript> ().TotalPunches;
		// With totals 7 then 8, a hard kick plays at 8. A second call while the total is still 8
		// sees OldKick equal to 8 and plays a random counter instead.
		if (LibraryCounterInt  % 4 == 0 && LibraryCounterInt  != 0 && OldKick != LibraryCounterInt)
		{
			regularKickCounter += 1;
	

			if (regularKickCounter == 1) {
				InputScriptPlayer2.HardKick1Counter ();
			}
			if (regularKickCounter == 2) {
				InputScriptPlayer2.HardKick2Counter ();
			}
			if (regularKickCounter >= 3) {
				InputScriptPlayer2.HardKick3Counter ();
				regularKickCounter = 0;
			}
			

		} else {
			RandomHitsCounter ();
		}
		// Recorded on both branches so each multiple triggers a kick only once.
		OldKick = LibraryCounterInt ;
	}

	/// <summary>
	/// Maps CounterAttackInt to a counter move. Values 1–6 and 13–18 pick the same six non-body
	/// moves and 7–12 the body variants, so non-body counters come up twice as often.
	/// </summary>
	public void RandomHitsCounter ()
	{
		switch (CounterAttackInt)
		{
		case 18:
			
			InputScriptPlayer2.RightUppercutCounter ();
			break;
		case 17:
			
			InputScriptPlayer2.RightHookCounter ();
			break;
		case 16:
			
			InputScriptPlayer2.RightJabCounter ();
			break;
		case 15:
			
			InputScriptPlayer2.LeftUppercutCounter ();
			break;
		case 14:
			
			InputScriptPlayer2.LeftHookCounter ();

			break;
		case 13:
			
			InputScriptPlayer2.LeftJabCounter ();

			break;
		case 12:
			
			InputScriptPlayer2.RightUppercutBodyCounter ();


			break;
		case 11:
			
			InputScriptPlayer2.RightHookBodyCounter ();


			break;
		case 10:
			
			InputScriptPlayer2.RightJabBodyCounter ();


			break;
		case 9:
			
			InputScriptPlayer2.LeftUppercutBodyCounter ();


			break;
		case 8:
			
			InputScriptPlayer2.LeftHookBodyCounter ();

			break;
		case 7:
			
			InputScriptPlayer2.LeftJabBodyCounter ();

			break;

		case 6:
			
			InputScriptPlayer2.RightUppercutCounter ();

			break;
		case 5:
			
			InputScriptPlayer2.RightHookCounter ();

			break;
		case 4:
			
			InputScriptPlayer2.RightJabCounter ();

			break;
		case 3:
			
			InputScriptPlayer2.LeftUppercutCounter ();
			break;
		case 2:
			
			InputScriptPlayer2.LeftHookCounter ();

			break;
		case 1:
			
			InputScriptPlayer2.LeftJabCounter ();

			break;

		// Only reached when the index falls outside 1–18.
		default:
			print ("Incorrect RandomHit Int!");
			break;
		}
	}



	/// <summary>
	/// Same scheme as RegularKicksRandomHits with a period of 9: totals 9, 18 and 27 play super
	/// kicks 1, 2 and 3 in turn, and any other call plays RandomHits with the current PunchesInt.
	/// </summary>
	public void SpecialRandomHits ()
	{
		int LibraryCounterInt =  this.GetComponent<InputScript> ().TotalKicks + this.GetComponent<InputScript> ().TotalPunches;
	
		if (LibraryCounterInt  % 9 == 0 && LibraryCounterInt  != 0 && OldSpecialKick != LibraryCounterInt)
		{
			SpecialKickCounter += 1;


			if (SpecialKickCounter == 1) {
				InputScriptPlayer2.SuperKick1 ();
			}
			if (SpecialKickCounter == 2) {
				InputScriptPlayer2.SuperKick2 ();
			}
			if (SpecialKickCounter >= 3) {
				InputScriptPlayer2.SuperKick3 ();
				SpecialKickCounter = 0;
			}

		} else {
			RandomHits ();
		}
		OldSpecialKick = LibraryCounterInt ;
	}




	/// <summary>
	/// Maps PunchesInt (1–21 from Update's rolls) to an attack. Values 1–18 mirror
	/// RandomHitsCounter with the plain moves, 19 and 20 step the shared hard-kick chain, and 21
	/// plays nothing.
	/// </summary>
	public void RandomHits ()
	{
		Debug.Log ("RANDOM HITS");
		switch (PunchesInt)
		{
		case 21:
			break;
		case 20:
			// KickCounterINT cycles 1, 2, 3 and then resets, so successive 19 or 20 rolls give
			// hard kicks 1, 2, 3, 1 and so on.
			KickCounterINT += 1;
			if (KickCounterINT == 1) {
				InputScriptPlayer2.HardKick1Counter ();
			}
			if (KickCounterINT == 2) {
				InputScriptPlayer2.HardKick2Counter ();
			}
			if (KickCounterINT >= 3) {
				InputScriptPlayer2.HardKick3Counter ();
				KickCounterINT = 0;
			}
			break;
		case 19:
			KickCounterINT += 1;
			if (KickCounterINT == 1) {
				InputScriptPlayer2.HardKick1Counter ();
			}
			if (KickCounterINT == 2) {
				InputScriptPlayer2.HardKick2Counter ();
			}
			if (KickCounterINT >= 3) {
				InputScriptPlayer2.HardKick3Counter ();
				KickCounterINT = 0;
			}
    
			break;
		case 18:
			
			InputScriptPlayer2.RightUppercut ();
			break;
		case 17:
			
			InputScriptPlayer2.RightHook ();
			break;
		case 16:
			
			InputScriptPlayer2.RightJab ();
			break;
		case 15:
			
			InputScriptPlayer2.LeftUppercut ();
			break;
		case 14:
			
			InputScriptPlayer2.LeftHook ();

			break;
		case 13:
			
			InputScriptPlayer2.LeftJab ();

			break;
		case 12:
			
			InputScriptPlayer2.RightUppercutBody ();


			break;
		case 11:
			
			InputScriptPlayer2.RightHookBody ();


			break;
		case 10:
			
			InputScriptPlayer2.RightJabBody ();


			break;
		case 9:
			
			InputScriptPlayer2.LeftUppercutBody ();


			break;
		case 8:
			
			InputScriptPlayer2.LeftHookBody ();

			break;
		case 7:
			
			InputScriptPlayer2.LeftJabBody ();

			break;

		case 6:
			
			InputScriptPlayer2.RightUppercut ();

			break;
		case 5:
			
			InputScriptPlayer2.RightHook ();

			break;
		case 4:
			
			InputScriptPlayer2.RightJab ();

			break;
		case 3:
			
			InputScriptPlayer2.LeftUppercut ();
			break;
		case 2:
			
			InputScriptPlayer2.LeftHook ();

			break;
		case 1:
			
			InputScriptPlayer2.LeftJab ();

			break;

		default:
			print ("Incorrect RandomHit Int!");
			break;
		}
	}




	/// <summary>
	/// A reactive strike is possible only within 1.5 units, above 25 energy and outside the combo
	/// cooldown.
	/// </summary>
	public void CounterAttack (float DeleayTime)
	{
		if (PlayerMovementGO.GetComponent<PlayerMovement> ().distanceToPlayers  < 1.5f &&  this.GetComponent<HealthScript>().energy > 25 && ComboDoneBool == false)
		{
			float CounterFloat = UnityEngine.Random.Range (1f, 1000f);
			// Compares a 1–1000 roll with ten times CounterAttackChance; a chance of 25 succeeds
			// when the roll is under 250.
			if (CounterFloat < CounterAttackChance*10) {
				// The integer overload returns 1501–18498, which divided by 1000 and truncated is
				// 1–18, the range RandomHitsCounter handles; for example 9800 gives 9.8 and then
				// 9.
				float PunchStrength = UnityEngine.Random.Range (1501	, 18499);
				PunchStrength /= 1000;
				if (PunchStrength > 18) {
					PunchStrength = 18;
				}
				CounterAttackInt = (int)PunchStrength;
				RegularKicksRandomHits ();
				// Marks the opponent as unable to attack and restarts its timer.
				Player1.GetComponent<InputScript> ().CantAttackBool = true;
				Player1.GetComponent<InputScript> ().CantAttackTimer = 0;
			}


			}




	}
	private void Update()
	{

		// Stance rerolls pause in practice mode, at zero life, while the KO bar shows and during
		// rage.
		if (PracticeBool == false && this.gameObject.GetComponent<HealthScript> ().life > 0  && this.gameObject.GetComponent<HealthScript> ().KOBarAll.activeSelf == false && this.gameObject.GetComponent<RandomRage>().RageBool == false) 
		{
			TriggerTimer += Time.deltaTime;
			if (TriggerTimer > 5)
			{


				AgressionFunc ();

				TriggerTimer = 0;
			}
		}

		// Cooldown after a combo: for 1.25 seconds, everything below is skipped.
		if (ComboDoneBool == true)
		{
			ComboDoneTimer += Time.deltaTime;
			if (ComboDoneTimer > 1.25f)
			{
				ComboDoneTimer = 0;
				ComboDoneBool = false;
			}
		}
		if (ComboDoneBool == false) {

			// Too little energy cancels any queued follow-up.
			if (this.gameObject.GetComponent<HealthScript> ().energy < 25) {
				HitStrikes = false;
			}
			// A pending follow-up waits 0.5 seconds and then fires one hit, or two hits on the
			// upper half of a 1–1000 roll, each rolled 1–21 like a normal attack.
			if (AttackBool == true) {
				LittleDelayF += Time.deltaTime;
				if (LittleDelayF > 0.5f) {
					LittleDelayF = 0;
					AttackBool = false;
					float PunchGenerator = UnityEngine.Random.Range (1f, 1000f);
					if (PunchGenerator < 500) {
						// The integer Range gives 1000–21498, which divided by 1000 and truncated
						// gives PunchesInt 1–21.
						float PunchStrength = UnityEngine.Random.Range (1000, 21499);
						PunchStrength /= 1000;

						PunchesInt = (int)PunchStrength;
						SpecialRandomHits ();
					} else {



						float PunchStrength2 = UnityEngine.Random.Range (1000, 21499);
						PunchStrength2 /= 1000;

						PunchesInt = (int)PunchStrength2;
						SpecialRandomHits ();

						float PunchStrength3 = UnityEngine.Random.Range (1000, 21499);
						PunchStrength3 /= 1000;

					
						PunchesInt = (int)PunchStrength3;
						SpecialRandomHits ();



					}
					// Resets so the regular punch timer restarts from zero after a combo.
					PunchTimer = 0;
					PunchRandomBool = false;
					HitStrikes = false;

				}
			}

		
			// The follow-up is armed only once the opponent has no queued attack and its Attack
			// animator parameter is 0. Because this check comes after the delay block, the
			// half-second wait starts on the next frame.
			if (HitStrikes == true && Player1.GetComponent<InputScript> ().NextAttackBool == false && Player1.GetComponent<Animator> ().GetInteger ("Attack") == 0 && AttackBool == false) {
				AttackBool = true;

			

			}
			if (PlayerMovementGO.GetComponent<PlayerMovement> ().distanceToPlayers < 1.5f) {
				PunchTimer += Time.deltaTime;
				// Above 50 energy the interval shrinks, for example 4.0 s / 1.15 ≈ 3.48 s.
				if (this.gameObject.GetComponent<HealthScript> ().energy > 50) {
					float PunchIntervalFloat = PunchInterval / 1.15f;
					// The timer keeps growing past the interval until the opponent is idle, so the
					// punch fires on the first idle frame.
					if (PunchTimer > PunchIntervalFloat && Player1.GetComponent<InputScript> ().NextAttackBool == false && Player1.GetComponent<Animator> ().GetInteger ("Attack") == 0) {

						
						NoEnergyHitOnce = false;
						PunchRandomBool = true;
						PunchTimer = 0;


					}
				} else {

					if (PunchTimer > PunchInterval && Player1.GetComponent<InputScript> ().NextAttackBool == false && Player1.GetComponent<Animator> ().GetInteger ("Attack") == 0) {
						
						NoEnergyHitOnce = false;

						PunchRandomBool = true;
						PunchTimer = 0;


					}

				}
					
			

				// Runs in the same frame the flag was set, so each timer expiry gives one attack
				// roll.
				if (PunchRandomBool == true) {
					float PunchStrength = UnityEngine.Random.Range (1000, 21499);
					PunchStrength /= 1000;

					PunchesInt = (int)PunchStrength;
					SpecialRandomHits ();

					// Roughly even odds of queuing a follow-up combo.
					float HitStrikeGenerator = UnityEngine.Random.Range (1f, 1000f);
					if (HitStrikeGenerator > 500) {
						HitStrikes = true;
					}

					PunchRandomBool = false;


				}
			}





		}



	}



}
