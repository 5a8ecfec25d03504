/*
 * Runs one fighter's attacks, blocks and hit results, and reads and writes the same component on
 * the opponent through OtherPlayer. A move either starts at once or is queued. Starting sets the
 * Animator integer Attack to the move's code and locks the opponent through CantAttackBool.
 * Queuing adds that code to AttackList, which Update drains through AttackListFunc once the lock
 * times out, and which CancleAttack drains when a move ends. The Func methods set SendDamage and
 * reaction flags. Update then checks those flags against the opponent's block flags and applies
 * either reduced blocked damage or full damage with a reaction animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;

public class InputScript : MonoBehaviour {


	/// <summary>
	/// Percent, 0 to 100, that the opponent raises a head block when this fighter attacks.
	/// BlockingCalc compares it with a roll from 0 to 100, so 100 always blocks.
	/// </summary>
	public float EnemyBlockChance;
	/// <summary>
	/// Body counterpart of EnemyBlockChance, used by BlockingBodyCalc.
	/// </summary>
	public float EnemyBlockChanceBody;
	/// <summary>
	/// Set when BlockingBodyCalc gives the opponent a body block and cleared when it doesn't.
	/// SendLowLegKickBlock needs it together with LowKickHard1.
	/// </summary>
	public bool LowLegKickBlock;
	/// <summary>
	/// Set by HardKick1Func. SendLowLegKickBlock clears it, together with LowLegKickBlock, once it
	/// has played the low block.
	/// </summary>
	public bool LowKickHard1;
	public bool HeadLegKickRightBool;
	/// <summary>
	/// Set when BlockingCalc gives the opponent a head block and cleared by resetBlock.
	/// SendLegKickBlock needs it together with HeadLegKickRightBool.
	/// </summary>
	public bool LegBlockBool;

	/// <summary>
	/// Percent used once a second by BlockFunc: a roll from 1 to 100 at or below it drops the
	/// opponent's held block, and any other roll renews the block.
	/// </summary>
	public float BlockOffChance;

	/// <summary>
	/// Set by Update after this fighter's body attack was blocked. While it is set, BlockFunc keeps
	/// re-rolling whether the opponent holds its body block.
	/// </summary>
	public bool BlockBodyBool;
	/// <summary>
	/// Head counterpart of BlockBodyBool, set after a blocked head attack.
	/// </summary>
	public bool BlockHeadBool;
	/// <summary>
	/// Shared by all three timed checks in BlockFunc, and zeroed by MyResetBlock and
	/// MyResetBodyBlock.
	/// </summary>
	public float BlockTimer;
	/// <summary>
	/// Whether this fighter holds a head block. The opponent's Update reads it to decide whether
	/// its head attack was blocked. It is written both by this fighter's own block methods and by
	/// the opponent's block rolls.
	/// </summary>
	public bool BlockUPBool;
	/// <summary>
	/// Body counterpart of BlockUPBool, read against the opponent's body attacks.
	/// </summary>
	public bool BlockDownBool;
	/// <summary>
	/// While true, new attacks are queued instead of started. The opponent sets it whenever it
	/// starts or queues a move. Update clears it after 0.45 s for a human or 0.7 s for the
	/// computer, then plays the head of AttackList.
	/// </summary>
	public bool CantAttackBool;
	/// <summary>
	/// Queue of pending move codes, head first: 1 to 12 are the punches, 13 is the big step
	/// backward, and 30 to 39 are the specials and hard kicks. AttackListFunc maps each code to its
	/// method.
	/// </summary>
	public List<int> AttackList = new List<int> ();

	/// <summary>
	/// Set while CancleAttack chains into a queued move, and cleared in the NoAttack state. The
	/// opponent's dodge methods refuse to dodge while it is set.
	/// </summary>
	public bool NextAttackBool;
	/// <summary>
	/// True when the fighter may start a move at once. Starting a move clears it. CancleAttack,
	/// ResetInputScript, or the NoAttack state with an empty queue set it again.
	/// </summary>
	public bool AttackAgainBool;
	/// <summary>
	/// Marks whether the current attack aims at the head; BodyPunchBool marks the body. Update
	/// resolves a head hit only when this and HeadBool are both set.
	/// </summary>
	public bool HeadPunchBool;
	public bool BodyPunchBool;
	/// <summary>
	/// Contact flags that Update pairs with HeadPunchBool and BodyPunchBool. Update clears them
	/// once the hit or block is handled.
	/// </summary>
	public bool HeadBool;
	public bool BodyBool;
	/// <summary>
	/// Reaction flags. Each one set on a landed head hit picks a reaction animation, a damage call
	/// and a drops or blood effect in Update. PassivFunction sets one of them by number, and
	/// ResetKOValues clears them all.
	/// </summary>
	public bool FrontBool;
	public bool UpBool;
	public bool LeftBool;
	public bool RightBool;
	public bool HeadKickBoolRight;
	public bool LowKickBool;


	public bool BodyLeftBool;
	public bool BodyRightBool;
	public bool HeadLeftKickBool; 
	/// <summary>
	/// Seconds since CantAttackBool was last set. The opponent zeroes it every time it attacks,
	/// which restarts the lock.
	/// </summary>
	public float CantAttackTimer = 0.0f;
	public Animator PlayerAnim;
	public GameObject PlayerMovementGO;
	/// <summary>
	/// What StopAnimOnHit interrupted: 1 for TurnAroundLeft, 2 for TurnAroundRight, 3 for
	/// Player1MovementBool, 4 for Player2MovementBool, 0 for nothing. Update restores it when the
	/// rotation timer passes 1.45 s.
	/// </summary>
	public int RecordTurnInt;
	public GameObject OtherPlayer;
	/// <summary>
	/// True when the computer drives this fighter. Its lock lasts 0.7 s instead of 0.45 s, and most
	/// move methods skip or cap queueing for it.
	/// </summary>
	public bool AIBool;
	/// <summary>
	/// While true, the opponent's BlockingCalc and BlockingBodyCalc skip their roll, so this
	/// fighter's block state stays as it is. BlockFunc clears it after 0.7 s.
	/// </summary>
	public bool NoBlockBool;
	/// <summary>
	/// Only the Player 1 instance drives the combo bar, the super bar and their buttons, and reads
	/// perks from PlayerPrefs.
	/// </summary>
	public bool Player1Bool;
	public GameObject LeftHitDrops;
	public GameObject RightHitDrops;
	public GameObject FrontHitDrops;

	public GameObject LeftHitBlood;
	public GameObject RightHitBlood;
	public GameObject FrontHitBlood;
	/// <summary>
	/// Read from the opponent when it is hit: false shows the drops objects, true shows the blood
	/// objects.
	/// </summary>
	public bool BloodDropsBool;
	/// <summary>
	/// Hits and blocks counted in the current 5 s window of HitStrikeTimer. When it reaches 4,
	/// Update moves the fighters and starts a new window.
	/// </summary>
	public int HitStrike;
	public float HitStrikeTimer;

	/// <summary>
	/// Match statistics. Update counts landed and blocked hits here and in TotalKicks and
	/// TotalBlocks. The Started counts are raised by TotalPunchesStartedFunc and
	/// TotalKickStartedFunc.
	/// </summary>
	public int TotalPunches;
	public int TotalKicks;
	public int TotalPunchesStarted;
	public int TotalKicksStarted;
	public int TotalBlocks;
	/// <summary>
	/// Damage of the move in progress, set when the move starts or by its Func method. Update
	/// applies it in full on a hit and reduced on a block.
	/// </summary>
	public float	SendDamage;
	public GameObject ComboBtn1;
	public GameObject ComboBtn2;
	public GameObject ComboBtn3;
	public Image ComboBar;
	/// <summary>
	/// Landed hits toward the next combo button; it wraps to 0 at ComboBarInterval.
	/// </summary>
	public int ComboBarHits;
	public int ComboBarInterval;
	float ComboBarMultiplicator;
	public GameObject SuperPunchBtn1;
	public GameObject SuperPunchBtn2;
	public GameObject SuperPunchBtn3;
	public Image SuperPunchBar;
	public GameObject SuperPunchBorder;
	/// <summary>
	/// Landed hits needed per super button. Awake lowers it by HardKicksFastReload for Player 1.
	/// </summary>
	public int SuperPunchIntervall;
	public int SuperPunchHits;
	/// <summary>
	/// Width, in UI units, that the super bar grows per landed hit. Set in Awake.
	/// </summary>
	float SuperBarMultiplicator;
	public GameObject MainCameraGO;
	/// <summary>
	/// Percent applied to AttackDamageList in Awake and RecalcDamage; DamagePercentageKicks does
	/// the same for AttackDamageLegKicksList.
	/// </summary>
	public float DamagePercentage;
	public float DamagePercentageKicks;
	/// <summary>
	/// Multiplier on every damage that Update applies, hit or blocked.
	/// </summary>
	public float AddRageDamageValue;
	public GameObject RightHandCollider;
	public GameObject LeftHandCollider;
	public GameObject RightLegCollider;
	public GameObject LeftLegCollider;
	public int ComboCounter;
	float StartBlockChance;
	public float addDelayTime;
	public bool DodgeBool;
	/// <summary>
	/// Compared with a roll of Random.Range(0, 10000) / 60, which spans 0 to about 166.7. A value
	/// of 50 therefore dodges about 30% of the time.
	/// </summary>
	public float DodgeChance;
	public int RoundHits;
	public bool PracticeBool;
	/// <summary>
	/// Scales damage through a block by 0.5 - DefenseF / 250, so 0 lets half the damage through and
	/// 25 lets 40% through.
	/// </summary>
	public float DefenseF;
	/// <summary>
	/// Multiplier on the three hard kicks; Awake raises values below 1 to 1.
	/// </summary>
	public float RegulartKicksExtraDmg;
	/// <summary>
	/// Hits subtracted from SuperPunchIntervall in Awake.
	/// </summary>
	public int HardKicksFastReload;
	/// <summary>
	/// Multiplier on all punches; Awake raises values below 1 to 1.
	/// </summary>
	public float PunchesExtraDmg;
	/// <summary>
	/// Damage multipliers read from PlayerPrefs for Player 1. Awake raises values below 1 to 1, so
	/// a missing key, read as 0, gives 1.
	/// </summary>
	public float PerkPunchDamage;
	public float PerkKickDamage;
	public float PerkHardKickDamage;

	/// <summary>
	/// Punch damage by move: indices 0 to 11 hold move codes 1 to 12, scaled by DamagePercentage in
	/// Awake.
	/// </summary>
	public List<float> AttackDamageList = new List<float> ();
	/// <summary>
	/// Kick damage: indices 0 to 2 are HardKick1 to HardKick3, then 3 SuperJab, 4 SuperHook, 5
	/// SuperUppercut, 6 SuperMidKick, 7 SuperFrontKick, 8 SuperJumpKick and 9 SuperCissorKick.
	/// Scaled by DamagePercentageKicks.
	/// </summary>
	public List<float> AttackDamageLegKicksList = new List<float> ();
	/// <summary>
	/// Unscaled copies, taken in Awake only when the LastScene key equals 50. RecalcDamage rescales
	/// from them and does nothing while they are empty.
	/// </summary>
	public List<float> StartAttackDamageList = new List<float> ();
	public List<float> StartAttackDamageLegKicksList = new List<float> ();

	/// <summary>
	/// Which combo button the bar reveals next. It cycles 1, 2, 3 and goes back to 0 after the
	/// third.
	/// </summary>
	int ComboBarBtnCounter;
	int SuperPunchBtnCounter;
	public bool ListTrue;
	/// <summary>
	/// Copied from ReplayAttackNow when a hit lands.
	/// </summary>
	public int ReplayAttack;
	public AudioClip HeadPunch;
	public AudioClip LegKick;
	public AudioClip BlockSound;
	public AudioClip StartHardSound1;
	public AudioClip StartHardSound2;
	public AudioClip StartHardSound3;
	public AudioClip HardPainSound1;
	public AudioClip HardPainSound2;
	/// <summary>
	/// Parity picks which of the two pain clips HardPunchSoundSoundFunc plays.
	/// </summary>
	int PainSoundCounter;





	public List<int> ComboListInt = new List<int> ();
	public int ComboUsed;

	/// <summary>
	/// Set while a special is in flight. On a landed hit it picks the pain sound and starts the
	/// opponent's KO bar. Update clears it after each hit or head block.
	/// </summary>
	public bool SuperPunchActivBool;
	/// <summary>
	/// Set by the hard kick Func methods. On a landed hit it picks the leg kick sound and, with
	/// OnceBool, counts the hit as a kick.
	/// </summary>
	public bool HeavyKickActivBool;

	/// <summary>
	/// Press counters for the three super buttons. SuperKick1 and SuperKick2 use their parity,
	/// SuperKick3 uses a cycle of three, to pick a slot of SpecialKicks.
	/// </summary>
	int SuperPunchCounter1;
	/// <summary>
	/// Move numbers 1 to 7 by slot. Slots 0 to 2 belong to the three super buttons; slots 3 to 6
	/// are alternates, used only when the list is long enough.
	/// </summary>
	public List<int> SpecialKicks = new List<int> ();

	public int SpecialKicksLength;
	/// <summary>
	/// Which super button, 1 to 3, the last SuperKick call came from, so HideUiBtn hides that one.
	/// It is 0 after hiding.
	/// </summary>
	int LastSpecialInt;
	int SuperPunchCounter2;
	int SuperPunchCounter3;
	/// <summary>
	/// Set by several special Funcs. On a landed body hit it plays the big stomach reaction.
	/// </summary>
	public bool BigStromatchHitBool;

	int HardCounterListInt;
	int ADDHardCounterListInt;
	public int ReplayAttackNow;
	int ComboCounterListInt;
	public List<int> AttacEnergykList = new List<int> ();
	bool AttackListClearBool;
	float AttackListClearTimer;


	/// <summary>
	/// Reset at the start of each landed hit so that only the first matching reaction of a special
	/// or heavy kick counts as a kick.
	/// </summary>
	bool OnceBool;
	/// <summary>
	/// Set by StopAnimOnHit; while it is true, Update advances timer toward the 1.45 s point where
	/// RecordTurnInt is restored.
	/// </summary>
	bool StartRotationBool;
	float timer = 0.0f;


	public void TotalKickStartedFunc()
	{
		TotalKicksStarted++;
	}
	public void TotalPunchesStartedFunc()
	{
		TotalPunchesStarted++;
	}
 

	// Use this for initialization
	void Awake () {
	 
		// Player 1 sets up the super bar and takes its perks. The bar's full width is divided by
		// the hits it needs, e.g. width 300 with SuperPunchIntervall 10 and HardKicksFastReload 2
		// gives 37.5 per hit. The bar then starts empty.
		if(Player1Bool)
		{
			SuperPunchIntervall = SuperPunchIntervall - HardKicksFastReload;
			ComboBar.gameObject.SetActive (true);
			RectTransform SuperBarRect = SuperPunchBar.GetComponent(typeof(RectTransform)) as RectTransform;
			SuperBarMultiplicator = SuperBarRect.sizeDelta.x / SuperPunchIntervall;
			SuperBarRect.sizeDelta = new Vector2 (0.0f, SuperBarRect.sizeDelta.y);
			PerkPunchDamage = PlayerPrefs.GetFloat ("PunchesPerk");
			PerkKickDamage = PlayerPrefs.GetFloat ("KickPerk");
			PerkHardKickDamage = PlayerPrefs.GetFloat ("HardKickPerk");
			// Each perk key is reset to 1 right after it is read, so a stored perk is picked up
			// once and later reads get 1.
			PlayerPrefs.SetFloat ("PunchesPerk", 1.0f);
			PlayerPrefs.SetFloat ("KickPerk", 1.0f);
			PlayerPrefs.SetFloat ("HardKickPerk", 1.0f);
		}
		// Perks can only raise damage. Player 2 keeps its inspector values, clamped the same way.
		if (PerkPunchDamage < 1.0f) {
			PerkPunchDamage = 1.0f;
		}
		if (PerkKickDamage < 1.0f) {
			PerkKickDamage = 1.0f;
		}
		if (PerkHardKickDamage < 1.0f) {
			PerkHardKickDamage = 1.0f;
		}
		// Keeps unscaled copies before the scaling below, so RecalcDamage can rescale later
		// without compounding.
		if (PlayerPrefs.GetInt ("LastScene") == 50) {
			for (int i = 0; i < AttackDamageList.Count; i++) {
				StartAttackDamageList.Add (AttackDamageList [i]);
			}
			for (int i = 0; i < AttackDamageLegKicksList.Count; i++) {
				StartAttackDamageLegKicksList.Add (AttackDamageLegKicksList [i]);
			}
		}
		// Scales each punch in place, e.g. 10 at 80 percent becomes 8.
		for (int i = 0; i < AttackDamageList.Count; i++) {
			AttackDamageList [i] = AttackDamageList [i] * DamagePercentage / 100;
		}


		for (int i = 0; i < AttackDamageLegKicksList.Count; i++) {
			AttackDamageLegKicksList [i] = AttackDamageLegKicksList [i] * DamagePercentageKicks / 100;
		}



		StartBlockChance = EnemyBlockChance;
		// Extra damage multipliers can only boost damage, never reduce it.
		if (PunchesExtraDmg < 1.0f) {
			PunchesExtraDmg = 1.0f;
		}
		if (RegulartKicksExtraDmg < 1.0f) {
			RegulartKicksExtraDmg = 1.0f;
		}
	}

	/// <summary>
	/// Clears every reaction flag, so no reaction left from an earlier hit fires on the next.
	/// </summary>
	public void ResetKOValues()
	{
		BodyRightBool = false;
		FrontBool = false;
		UpBool = false;
		RightBool = false;
		LeftBool = false;
		HeadKickBoolRight = false;
		HeadLeftKickBool = false;
		BodyLeftBool = false;
		LowKickBool = false;
		BigStromatchHitBool = false;
	}

	/// <summary>
	/// Clears all reaction flags, then sets only the one that PassivFunction picks for
	/// PassivReactionInt.
	/// </summary>
	public void ResetPassivKO(int PassivReactionInt)
	{
		BodyRightBool = false;
		FrontBool = false;
		UpBool = false;
		RightBool = false;
		LeftBool = false;
		HeadKickBoolRight = false;
		HeadLeftKickBool = false;
		BodyLeftBool = false;
		LowKickBool = false;
		BigStromatchHitBool = false;
		PassivFunction (PassivReactionInt);
	}

	/// <summary>
	/// Rebuilds both damage lists from the unscaled copies with the current percentages, so
	/// repeated calls don't compound: a base of 10 at 150 percent gives 15 every time.
	/// AttackDamageList must be at least as long as StartAttackDamageList.
	/// </summary>
	public void RecalcDamage()
	{
		for (int i = 0; i < StartAttackDamageList.Count; i++) {
			AttackDamageList [i] = StartAttackDamageList [i] * DamagePercentage / 100;
		}


		for (int i = 0; i < StartAttackDamageLegKicksList.Count; i++) {
			AttackDamageLegKicksList [i] = StartAttackDamageLegKicksList [i] * DamagePercentageKicks / 100 ;
		}
	}
	/// <summary>
	/// Shrinks this fighter's hand colliders to 0.2 and leg colliders to 0.7 of full size during a
	/// dodge. BiggerCollider sets all four back to 1.
	/// </summary>
	void smallerCollider()
	{
		RightHandCollider.transform.localScale = new Vector3 (0.2f, 0.2f, 0.2f);
		LeftHandCollider.transform.localScale = new Vector3 (0.2f, 0.2f, 0.2f);
		RightLegCollider.transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f);
		LeftLegCollider.transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f);
	}
	void BiggerCollider()
	{
		RightHandCollider.transform.localScale = new Vector3 (1, 1, 1);
		LeftHandCollider.transform.localScale = new Vector3 (1, 1, 1);
		RightLegCollider.transform.localScale = new Vector3 (1, 1, 1);
		LeftLegCollider.transform.localScale = new Vector3 (1, 1, 1);
	}

	/// <summary>
	/// Ends a dodge after 0.7 s by restoring the colliders and clearing DodgeBool.
	/// </summary>
	IEnumerator StartDodgeFunc()
	{

		yield return new WaitForSeconds (0.7f);
		BiggerCollider ();
		DodgeBool = false;
	}
	/// <summary>
	/// Rolls a dodge only while the opponent has no queued, chained or running attack and this
	/// fighter's Animator layer 2 is in its None state. The roll is 0 to about 166.7 and succeeds
	/// when DodgeChance is at least that. On success, movement stops even if the energy check below
	/// then fails.
	/// </summary>
	public void DodgeStartFunc()
	{
		if (OtherPlayer.GetComponent<InputScript> ().AttackList.Count == 0 && OtherPlayer.GetComponent<InputScript> ().NextAttackBool == false && OtherPlayer.GetComponent<Animator> ().GetInteger ("Attack") == 0) {
			if (PlayerAnim.GetCurrentAnimatorStateInfo (2).IsName ("None")) {
				float DodgeRandom = UnityEngine.Random.Range (0f, 10000f);
				DodgeRandom = DodgeRandom / 60;
				if (DodgeChance >= DodgeRandom) {
					PlayerMovementGO.GetComponent<PlayerMovement> ().StopMovement ();
					StopAnimOnHit ();
					if (gameObject.GetComponent<InputScript> ().enabled == true && OtherPlayer.GetComponent<HealthScript> ().energy > 15) {
						// The dodge parameter and the full layer 2 weight go to the opponent's
						// Animator, while the collider shrink applies to this fighter's own limbs.
						// The opponent needs more than 15 energy.
						OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
						DodgeBool = true;
						OtherPlayer.GetComponent<Animator> ().SetBool ("DodgeBool", true);
						smallerCollider ();
						StartCoroutine (StartDodgeFunc ());	
					}
				}
			} 
		}
	}
	/// <summary>
	/// Same roll and checks as DodgeStartFunc, but it sets the opponent's DodgeHookBool parameter.
	/// </summary>
	public void DodgeHooksFunc()
	{
		if (OtherPlayer.GetComponent<InputScript> ().AttackList.Count == 0 && OtherPlayer.GetComponent<InputScript> ().NextAttackBool == false && OtherPlayer.GetComponent<Animator> ().GetInteger ("Attack") == 0) {
			if (PlayerAnim.GetCurrentAnimatorStateInfo (2).IsName ("None")) {
				float DodgeRandom = UnityEngine.Random.Range (0f, 10000f);
				DodgeRandom = DodgeRandom / 60;
				if (DodgeChance >= DodgeRandom) {
					StopAnimOnHit ();
					PlayerMovementGO.GetComponent<PlayerMovement> ().StopMovement ();
					if (gameObject.GetComponent<InputScript> ().enabled == true && OtherPlayer.GetComponent<HealthScript> ().energy > 15) {
						OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
						DodgeBool = true;
						OtherPlayer.GetComponent<Animator> ().SetBool ("DodgeHookBool", true);
						smallerCollider ();
						StartCoroutine (StartDodgeFunc ());
					}
				}
			}
		}
	}

	/// <summary>
	/// Same as DodgeHooksFunc, with the DodgeRightHookBool parameter.
	/// </summary>
	public void DodgeHooksRightFunc()
	{
		if (OtherPlayer.GetComponent<InputScript> ().AttackList.Count == 0 && OtherPlayer.GetComponent<InputScript> ().NextAttackBool == false && OtherPlayer.GetComponent<Animator> ().GetInteger ("Attack") == 0) {
			if (PlayerAnim.GetCurrentAnimatorStateInfo (2).IsName ("None")) {
				float DodgeRandom = UnityEngine.Random.Range (0f, 10000f);
				DodgeRandom = DodgeRandom / 60;
				if (DodgeChance >= DodgeRandom) {
					StopAnimOnHit ();
					PlayerMovementGO.GetComponent<PlayerMovement> ().StopMovement ();
					if (gameObject.GetComponent<InputScript> ().enabled == true && OtherPlayer.GetComponent<HealthScript> ().energy > 15) {
						OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
						DodgeBool = true;
						OtherPlayer.GetComponent<Animator> ().SetBool ("DodgeRightHookBool", true);
						smallerCollider ();
						StartCoroutine (StartDodgeFunc ());
					}
				}
			}
		}
	}
	/// <summary>
	/// Ends a hook dodge on this fighter's own Animator: layer 2 drops to 0.6 weight and the
	/// matching parameter is cleared. CancleDodge and CancleHooksRightDodge do the same for their
	/// own parameters.
	/// </summary>
	public void CancleHooksDodge()
	{
		StopAnimOnHit ();
		PlayerMovementGO.GetComponent<PlayerMovement> ().StopMovement ();
		this.GetComponent<Animator> ().SetLayerWeight (2, 0.6f);
		DodgeBool = false;
		gameObject.GetComponent<Animator> ().SetBool ("DodgeHookBool", false);
	}
	public void CancleDodge()
	{
		StopAnimOnHit ();
		PlayerMovementGO.GetComponent<PlayerMovement> ().StopMovement ();
		this.GetComponent<Animator> ().SetLayerWeight (2, 0.6f);
		DodgeBool = false;
		gameObject.GetComponent<Animator> ().SetBool ("DodgeBool", false);
	}
	public void CancleHooksRightDodge()
	{
		StopAnimOnHit ();
		PlayerMovementGO.GetComponent<PlayerMovement> ().StopMovement ();
		this.GetComponent<Animator> ().SetLayerWeight (2, 0.6f);
		DodgeBool = false;
		gameObject.GetComponent<Animator> ().SetBool ("DodgeRightHookBool", false);
	}
	/// <summary>
	/// Hides and disables one combo button after its hard kick is used; ComboBarFunc shows it again
	/// later.
	/// </summary>
	void HideUIComboButton1()
	{ComboBtn1.GetComponent<Image> ().enabled = false;
	ComboBtn1.GetComponent<Button> ().enabled = false;}

	void HideUIComboButton2()
	{ComboBtn2.GetComponent<Image> ().enabled = false;
	ComboBtn2.GetComponent<Button> ().enabled = false;}

	void HideUIComboButton3()
	{ComboBtn3.GetComponent<Image> ().enabled = false;
	ComboBtn3.GetComponent<Button> ().enabled = false;}

	/// <summary>
	/// Checks that the button object exists before touching its components; the other two super
	/// buttons do the same.
	/// </summary>
	void HideUISuperButton1()
	{
		if (SuperPunchBtn1) {
			SuperPunchBtn1.GetComponent<Image> ().enabled = false;
			SuperPunchBtn1.GetComponent<Button> ().enabled = false;
		}
	}

	void HideUISuperButton2()
	{
		if (SuperPunchBtn2) {
			SuperPunchBtn2.GetComponent<Image> ().enabled = false;
			SuperPunchBtn2.GetComponent<Button> ().enabled = false;
		}
	}

	void HideUISuperButton3()
	{
		if (SuperPunchBtn3) {
			SuperPunchBtn3.GetComponent<Image> ().enabled = false;
			SuperPunchBtn3.GetComponent<Button> ().enabled = false;
		}
	}

	/// <summary>
	/// Counts one landed hit for Player 1. Every ComboBarInterval hits reveals the next combo
	/// button, in the order 1, 2, 3 and then 1 again. The bar scales uniformly by hits / interval:
	/// with interval 5, the third hit gives 0.6, and the fifth reveals a button and drops the bar
	/// to 0. ComboBarInterval must be positive.
	/// </summary>
	void ComboBarFunc()
	{
		if (Player1Bool) {

			ComboBarHits++;
			if (ComboBarHits >= ComboBarInterval) {
				ComboBarBtnCounter++;
				if (ComboBarBtnCounter == 1) {
					ComboBtn1.GetComponent<Image> ().enabled = true;
					ComboBtn1.GetComponent<Button> ().enabled = true;
				}
				if (ComboBarBtnCounter == 2) {
					ComboBtn2.GetComponent<Image> ().enabled = true;
					ComboBtn2.GetComponent<Button> ().enabled = true;

				}
				if (ComboBarBtnCounter == 3) {
					ComboBtn3.GetComponent<Image> ().enabled = true;
					ComboBtn3.GetComponent<Button> ().enabled = true;
					ComboBarBtnCounter = 0;
				}
				ComboBarHits = 0;
			}
			RectTransform ComboBarRect = ComboBar.GetComponent(typeof(RectTransform)) as RectTransform;
			float ComboHitsFloat = ComboBarHits;
			float ComboIntervalFloat = ComboBarInterval;

			float ScaleXFloat = ComboHitsFloat / ComboIntervalFloat;

			ComboBarRect.localScale = new Vector3 (ScaleXFloat , ScaleXFloat, ScaleXFloat);
		}
	}
	/// <summary>
	/// Counts a hit for the super bar in the same way, but the bar's width grows by
	/// SuperBarMultiplicator per hit instead of scaling, e.g. 3 hits at 37.5 give a width of 112.5.
	/// </summary>
	void SuperPunchBarFunc()
	{
		if (Player1Bool) {
			SuperPunchHits++;
			if (SuperPunchHits >= SuperPunchIntervall) {
				SuperPunchBtnCounter++;
				if (SuperPunchBtnCounter == 1) {
					SuperPunchBtn1.GetComponent<Image> ().enabled = true;
					SuperPunchBtn1.GetComponent<Button> ().enabled = true;
				}
				if (SuperPunchBtnCounter == 2) {
					SuperPunchBtn2.GetComponent<Image> ().enabled = true;
					SuperPunchBtn2.GetComponent<Button> ().enabled = true;

				}
				if (SuperPunchBtnCounter == 3) {
					SuperPunchBtn3.GetComponent<Image> ().enabled = true;
					SuperPunchBtn3.GetComponent<Button> ().enabled = true;
					SuperPunchBtnCounter = 0;
				}
				SuperPunchHits = 0;
			}
			RectTransform SuperBarRect = SuperPunchBar.GetComponent(typeof(RectTransform)) as RectTransform;
			SuperBarRect.sizeDelta = new Vector2 (SuperPunchHits * SuperBarMultiplicator, SuperBarRect.sizeDelta.y);
		}
	}


	/// <summary>
	/// Starts the step at once when nothing is queued or when AttackListFunc dispatched it from the
	/// head of the queue (code 13). Otherwise it adds 13 to the queue once, using ListTrue to skip
	/// a duplicate. Only Player 1 moves; for Player 2 the immediate branch does nothing.
	/// </summary>
	public void StartBigStepBackward()
	{		

		ListTrue = false;
		if (AttackList.Count == 0 || AttackList [0] == 13) {
			if (Player1Bool) {
				Debug.Log ("BIIIIGStepBackward START");	
				PlayerMovementGO.GetComponent<PlayerMovement> ().StopMovement ();
				OtherPlayer.GetComponent<Animator>().SetBool("BlockUp", false);
				OtherPlayer.GetComponent<Animator>().SetBool("BlockDown", false);
				PlayerMovementGO.GetComponent<PlayerMovement> ().BigStepBackwardPlayer1 = true;
				PlayerMovementGO.GetComponent<PlayerMovement> ().BackWardTimer = 0.0f;
				PlayerAnim.SetBool("BigStepBackward", true);
			}
		}
			else {
			for (int i = 0; i < AttackList.Count; i++) {
				if (AttackList [i] == 13) {
					ListTrue = true;
				}
			}
			if (ListTrue == false) {
				AttackList.Add (13);
			}
		}
		}
	/// <summary>
	/// Ends the step for Player 1: clears the Animator flag, moves PlayerMovement from
	/// BigStepBackwardPlayer1 to EndStepBackwardPalyer1, and lowers the opponent's guard again.
	/// </summary>
	public void BigStepBackward()
	{
		if (Player1Bool) {
			Debug.Log ("BIIIIGStepBackward");
			PlayerAnim.SetBool("BigStepBackward", false);
			PlayerMovementGO.GetComponent<PlayerMovement> ().StopMovement ();
			PlayerMovementGO.GetComponent<PlayerMovement> ().BigStepBackwardPlayer1 = false;
			PlayerMovementGO.GetComponent<PlayerMovement> ().EndStepBackwardPalyer1 = true;
			OtherPlayer.GetComponent<Animator>().SetBool("BlockUp", false);
			OtherPlayer.GetComponent<Animator>().SetBool("BlockDown", false);
		}
	}
	public void ResetInteger()
	{
		PlayerAnim.SetInteger ("Attack", 0);
	}
	/// <summary>
	/// Asks the opponent's AI to counter after DelayTimeFloat. Only Player 1 sends this, so the
	/// opponent must carry an AI component.
	/// </summary>
	public void SendAttack(float DelayTimeFloat)
	{
	
		if(Player1Bool){
		OtherPlayer.GetComponent<AI>().CounterAttack(DelayTimeFloat);
		}
	}
	public void PunchSound()
	{
		gameObject.GetComponent<AudioSource> ().clip = HeadPunch;
		gameObject.GetComponent<AudioSource> ().Play ();
	}
	public void LegKickSound()
	{
		gameObject.GetComponent<AudioSource> ().clip = LegKick;
		gameObject.GetComponent<AudioSource> ().Play ();
	}
	public void BlockSoundFunc()
	{
		gameObject.GetComponent<AudioSource> ().clip = BlockSound;
		gameObject.GetComponent<AudioSource> ().Play ();
	}
	public void StartHardSoundFunc1()
	{
		gameObject.GetComponent<AudioSource> ().clip = StartHardSound1;
		gameObject.GetComponent<AudioSource> ().Play ();
	}
	public void StartHardSoundFunc2()
	{
		gameObject.GetComponent<AudioSource> ().clip = StartHardSound2;
		gameObject.GetComponent<AudioSource> ().Play ();
	}
	public void StartHardSoundFunc3()
	{
		gameObject.GetComponent<AudioSource> ().clip = StartHardSound3;
		gameObject.GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// Alternates the two pain clips: even counts play HardPainSound1 and odd counts play
	/// HardPainSound2.
	/// </summary>
	public void HardPunchSoundSoundFunc()
	{
		if (PainSoundCounter % 2 == 0) {
			gameObject.GetComponent<AudioSource> ().clip = HardPainSound1;
		} else {
			gameObject.GetComponent<AudioSource> ().clip = HardPainSound2;
		}
		PainSoundCounter++;
		gameObject.GetComponent<AudioSource> ().Play ();
	}


	/// <summary>
	/// Raises this fighter's own head block and lowers its body block, so at most one of the two is
	/// set; BlockBodyFunc does the reverse.
	/// </summary>
	public void BlockHeadFunc()
	{
		PlayerAnim.SetBool("BlockDown", false);
		BlockDownBool = false;	
		PlayerAnim.SetBool("BlockUp", true);
		BlockUPBool = true;	
	}
	public void BlockBodyFunc()
	{
		PlayerAnim.SetBool("BlockUp", false);
		BlockUPBool = false;	
		PlayerAnim.SetBool("BlockDown", true);
		BlockDownBool = true;	

	}

	/// <summary>
	/// Plays the move at the head of AttackList, then removes that head. A move called here may
	/// find the fighter still busy and queue itself again first. For example, [1] becomes [1, 1]
	/// and then [1], so the jab stays queued. With [1, 2], the cap of two stops the re-add and the
	/// jab is dropped.
	/// </summary>
	public void AttackListFunc()
	{
		if (AttackList.Count > 0) {
			// An unknown code only prints a message, and is still removed below.
			switch (AttackList [0]) {
			case 39:
				SuperCissorKick ();
				break;
			case 38:
				SuperJumpKick ();
				break;
			case 37:
				SuperFrontKick ();
				break;
			case 36:
				SuperMidKick ();
				break;
			case 35:
				HardKick3 ();
				break;
			case 34:
				HardKick2 ();
				break;
			case 33:
				HardKick1 ();
				break;
			case 32:
				SuperUppercut ();
				break;
			case 31:
				SuperHook ();
				break;
			case 30:
				SuperJab ();
				break;
			case 13:
				StartBigStepBackward ();
				break;
			case 12:
				RightUppercutBody ();
				break;
			case 11:
				RightHookBody ();
				break;
			case 10:
				RightJabBody ();
				break;
			case 9:
				LeftUppercutBody ();
				break;
			case 8:
				LeftHookBody ();
				break;
			case 7:
				LeftJabBody ();
				break;
			case 6:
				RightUppercut ();
				break;
			case 5:
				RightHook ();
				break;
			case 4:
				RightJab ();
				break;
			case 3:
				LeftUppercut ();
				break;
			case 2:
				LeftHook ();
				break;
			case 1:
				LeftJab ();
				break;

			default:
				print ("Incorrect RandomHit Int!");
				break;
			}
				// The dispatched move may have changed the list, so the count is checked again
				// before removing.
				if (AttackList.Count > 0) {
				AttackList.RemoveAt (0);
				}
			}
		}
	/// <summary>
	/// Sets one reaction flag by number: 1 BodyRightBool, 2 FrontBool, 3 UpBool, 4 RightBool, 5
	/// LeftBool, 6 HeadKickBoolRight, 7 HeadLeftKickBool, 8 BodyLeftBool, 9 LowKickBool, 10
	/// BigStromatchHitBool. Any other number sets nothing.
	/// </summary>
	void PassivFunction(int ReactionInt)
	{
		switch (ReactionInt) {


		case 1:
			BodyRightBool = true;
			break;
		case 2:
			FrontBool = true;
			break;
		case 3:
			UpBool = true;
			break;
		case 4:
			RightBool = true;
			break;
		case 5:
			LeftBool = true;
			break;
		case 6:
			HeadKickBoolRight = true;
			break;
		case 7:
			HeadLeftKickBool = true;
			break;
		case 8:
			BodyLeftBool = true;
			break;
		case 9:
			LowKickBool = true;
			break;
		case 10:
			BigStromatchHitBool = true;
			break;


		}

	}
	/// <summary>
	/// Removes everything after the first entry with one RemoveAt(1) per extra item, e.g. [5, 1, 2]
	/// keeps [5]. An empty or one-item list is left alone.
	/// </summary>
	void ClearComboListNotTheFirst()
	{
		for (int i = AttackList.Count; i > 1; i--) {
			AttackList.RemoveAt (1);
		}
	}
	/// <summary>
	/// Marks the current attack as aimed at the head. It arms the HitDetector of the left hand when
	/// LeftSideInt is 1 and of the right hand for any other value, then flags this fighter as
	/// attacker in PlayerMovement. HeadLegFunc, BodyPunchFunc and BodyLegFunc follow the same
	/// pattern for legs and body.
	/// </summary>
	public void HeadPunchFunc(int LeftSideInt)
	{
		BodyPunchBool = false;
		HeadPunchBool = true;
		if (LeftSideInt == 1) {
			LeftHandCollider.GetComponent<HitDetector> ().HitOnBool = true;
		}
		if (LeftSideInt != 1) {
			RightHandCollider.GetComponent<HitDetector> ().HitOnBool = true;
		}
		if (Player1Bool == true) {
			PlayerMovementGO.GetComponent<PlayerMovement> ().Player1AttackerBool = true;
		}
		if (Player1Bool == false) {
			PlayerMovementGO.GetComponent<PlayerMovement> ().Player2AttackerBool = true;
		}

	}
	public void HeadLegFunc(int LeftSideInt)
	{
		BodyPunchBool = false;
		HeadPunchBool = true;
		if (LeftSideInt == 1) {
			LeftLegCollider.GetComponent<HitDetector> ().HitOnBool = true;
		}
		if (LeftSideInt != 1) {
			RightLegCollider.GetComponent<HitDetector> ().HitOnBool = true;
		}
		if (Player1Bool == true) {
			PlayerMovementGO.GetComponent<PlayerMovement> ().Player1AttackerBool = true;
		}
		if (Player1Bool == false) {
			PlayerMovementGO.GetComponent<PlayerMovement> ().Player2AttackerBool = true;
		}
	}

	public void BodyPunchFunc(int LeftSideInt)
	{
		HeadPunchBool = false;
		BodyPunchBool = true;
		if (LeftSideInt == 1) {
			LeftHandCollider.GetComponent<HitDetector> ().HitOnBool = true;
		}
		if (LeftSideInt != 1) {
			RightHandCollider.GetComponent<HitDetector> ().HitOnBool = true;
		}
		if (Player1Bool == true) {
			PlayerMovementGO.GetComponent<PlayerMovement> ().Player1AttackerBool = true;
		}
		if (Player1Bool == false) {
			PlayerMovementGO.GetComponent<PlayerMovement> ().Player2AttackerBool = true;
		}
	}

	public void BodyLegFunc(int LeftSideInt)
	{
		HeadPunchBool = false;
		BodyPunchBool = true;
		if (LeftSideInt == 1) {
			LeftLegCollider.GetComponent<HitDetector> ().HitOnBool = true;
		}
		if (LeftSideInt != 1) {
			RightLegCollider.GetComponent<HitDetector> ().HitOnBool = true;
		}
		if (Player1Bool == true) {
			PlayerMovementGO.GetComponent<PlayerMovement> ().Player1AttackerBool = true;
		}
		if (Player1Bool == false) {
			PlayerMovementGO.GetComponent<PlayerMovement> ().Player2AttackerBool = true;
		}
	}

	/// <summary>
	/// Disarms all four limb HitDetectors.
	/// </summary>
	void ResetHitCollider()
	{
		LeftLegCollider.GetComponent<HitDetector> ().HitOnBool = false;
		RightLegCollider.GetComponent<HitDetector> ().HitOnBool = false;
		LeftHandCollider.GetComponent<HitDetector> ().HitOnBool = false;
		RightHandCollider.GetComponent<HitDetector> ().HitOnBool = false;
	}


	/// <summary>
	/// Arms the head kick reactions: HeadKickBoolRight plays BigHitHead on a landed head hit, and
	/// HeadLegKickRightBool lets SendLegKickBlock play the leg block. Damage is kick slot 3 times
	/// the hard kick perk, e.g. 30 × 1.5 = 45.
	/// </summary>
	public void SuperJabFunc()
	{
		HeadLegKickRightBool = true;
		HeadKickBoolRight = true;
		SendDamage = AttackDamageLegKicksList [3] * PerkHardKickDamage;
		SuperPunchActivBool = true;
		OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
		StartHardSoundFunc1 ();
	}
	/// <summary>
	/// Specials need more than 20 energy. The move plays at once only when free and idle; otherwise
	/// it is queued. The computer queues it only while fewer than two moves are pending, unless it
	/// is locked out (CantAttackBool), when it always queues.
	/// </summary>
	public void SuperJab()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true && PlayerAnim.GetInteger ("Attack") == 0) {
					// Clears this fighter's own head block before rolling whether the opponent
					// blocks.
					MyResetBlock ();
					BlockingCalc ();
					// For a human attacker, the opponent's AI is told its combo is over and its
					// InputScript is reset, which empties its queue and lifts its lock. The used
					// super button is hidden.
					if (!AIBool) {
						OtherPlayer.GetComponent<AI> ().ComboDoneBool = true;
						OtherPlayer.GetComponent<AI> ().ComboDoneTimer = 0.0f;
						OtherPlayer.GetComponent<InputScript> ().ResetInputScript ();
						HideUiBtn ();
					}
					AttackAgainBool = false;
					StopAnimOnHit ();
					PlayerAnim.SetInteger ("Attack", 30);
					// This must follow ResetInputScript: the reset clears the opponent's
					// CantAttackBool, and this sets it again with a fresh timer.
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
				} else {
					if (!AIBool) {
						AttackList.Add (30);
						HideUiBtn ();
					} else {
						if (AttackList.Count < 2) {
							AttackList.Add (30);
						}
					}

					// The opponent is locked even when the special is only queued.
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;

				}
			} else {
				if (!AIBool) {
					HideUiBtn ();
					AttackList.Add (30);
				} else {
					AttackList.Add (30);
				}
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
			}
		}
	}
	/// <summary>
	/// Starts the jab special at once, without SuperJab's energy, lock or queue checks. It sets
	/// everything SuperJabFunc sets except SendDamage.
	/// </summary>
	public void SuperJabCounter()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true) {
			MyResetBlock ();
			BlockingCalc ();
			HeadLegKickRightBool = true;
			HeadKickBoolRight = true;
			AttackAgainBool = false;
			StopAnimOnHit ();
			PlayerAnim.SetInteger ("Attack", 30);
			OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
			OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
			SuperPunchActivBool = true;
			OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
			StartHardSoundFunc1 ();

		}
	}
	/// <summary>
	/// Looks up the move number stored in slot SpecialKickInt and starts the matching special
	/// through its usual checks. The slot must exist in SpecialKicks; numbers outside 1 to 7 only
	/// print a message.
	/// </summary>
	public void SpecialKicksFunc(int SpecialKickInt)
	{
		switch (SpecialKicks [SpecialKickInt]) {
		
		case 7:
			SuperCissorKick ();
			break;
		case 6:
			SuperJumpKick ();
			break;
		case 5:
			SuperFrontKick ();
			break;
		case 4:
			SuperMidKick ();
			break;
		case 3:
			SuperUppercut ();
			break;
		case 2:
			SuperHook ();
			break;
		case 1:
			SuperJab ();
			break;

		default:
			print ("Incorrect RandomHit Int!");
			break;
		}
	}
	/// <summary>
	/// Same lookup, but calls the Counter variants, which start at once without the queue.
	/// </summary>
	public void SpecialKicksCounterFunc(int SpecialKickInt)
	{
		switch (SpecialKicks [SpecialKickInt]) {

		case 7:
			SuperCissorKickCounter ();
			break;
		case 6:
			SuperJumpKickCounter ();
			break;
		case 5:
			SuperFrontKickCounter ();
			break;
		case 4:
			SuperMidKickCounter ();
			break;
		case 3:
			SuperUppercutCounter ();
			break;
		case 2:
			SuperHookCounter ();
			break;
		case 1:
			SuperJabCounter ();
			break;

		default:
			print ("Incorrect RandomHit Int!");
			break;
		}
	}
	void GetSpecialKicks()
	{
	}
	/// <summary>
	/// Hides the super button recorded in LastSpecialInt and resets it to 0, so a second call hides
	/// nothing.
	/// </summary>
	void HideUiBtn()
	{
		if (LastSpecialInt == 1) {
			HideUISuperButton1 ();
		}
		if (LastSpecialInt == 2) {
			HideUISuperButton2 ();
		}
		if (LastSpecialInt == 3) {
			HideUISuperButton3 ();
		}
		LastSpecialInt = 0;
	}
	/// <summary>
	/// Super button 1. Odd presses use slot 3 when SpecialKicks has more than three entries, and
	/// even presses use slot 0. With four entries the slots go 3, 0, 3, 0; with three they stay at
	/// 0.
	/// </summary>
	public void SuperKick1()
	{
		SuperPunchCounter1++;
		LastSpecialInt = 1;
		if (SuperPunchCounter1 % 2 == 0) {
			SpecialKicksFunc (0);
		} else {
			if (SpecialKicks.Count > 3) {
				SpecialKicksFunc (3);
			} else {
				SpecialKicksFunc (0);
			}
		}
	}
	/// <summary>
	/// Same slot choice as SuperKick1, started through SpecialKicksCounterFunc.
	/// </summary>
	public void SuperKick1Counter()
	{
		SuperPunchCounter1++;
		LastSpecialInt = 1;
		if (SuperPunchCounter1 % 2 == 0) {
			SpecialKicksCounterFunc (0);
		} else {
			if (SpecialKicks.Count > 3) {
				SpecialKicksCounterFunc (3);
			} else {
				SpecialKicksCounterFunc (0);
			}
		}
	}
	/// <summary>
	/// Super button 2. Odd presses use slot 4 when the list has more than four entries, and even
	/// presses use slot 1.
	/// </summary>
	public void SuperKick2()
	{
		LastSpecialInt = 2;
		SuperPunchCounter2++;
		if (SuperPunchCounter2 % 2 == 0) {
			LastSpecialInt = 2;
			SpecialKicksFunc (1);
		} else {
			if (SpecialKicks.Count > 4) {
				SpecialKicksFunc (4);
			} else {
				SpecialKicksFunc (1);
			}
		}
	}
	public void SuperKick2Counter()
	{
		LastSpecialInt = 2;
		SuperPunchCounter2++;
		if (SuperPunchCounter2 % 2 == 0) {
			LastSpecialInt = 2;
			SpecialKicksCounterFunc (1);
		} else {
			if (SpecialKicks.Count > 4) {
				SpecialKicksCounterFunc (4);
			} else {
				SpecialKicksCounterFunc (1);
			}
		}
	}
	/// <summary>
	/// Super button 3 cycles over three presses: slot 2, then slot 5 if it exists, then slot 6 if
	/// it exists, each falling back to slot 2. With seven entries the slots go 2, 5, 6, 2. With
	/// exactly three entries the counter resets after every press, so every press uses slot 2.
	/// </summary>
	public void SuperKick3()
	{
		LastSpecialInt = 3;
		SuperPunchCounter3++;

		if (SuperPunchCounter3 == 1) {
			LastSpecialInt = 3;
			SpecialKicksFunc (2);
			if (SpecialKicks.Count == 3) {
				SuperPunchCounter3 = 0;
			}
		}
		if (SuperPunchCounter3 == 2) {
			if (SpecialKicks.Count > 5) {
				SpecialKicksFunc (5);
			} else {
				SpecialKicksFunc (2);
			}
		}
		if (SuperPunchCounter3 == 3) {
			if (SpecialKicks.Count > 6) {
				SpecialKicksFunc (6);
			} else {
				SpecialKicksFunc (2);
			}
			SuperPunchCounter3 = 0;			
		}
	}
	/// <summary>
	/// Same cycle as SuperKick3, through the Counter variants.
	/// </summary>
	public void SuperKick3Counter()
	{
		LastSpecialInt = 3;
		SuperPunchCounter3++;

		if (SuperPunchCounter3 == 1) {
			LastSpecialInt = 3;
			SpecialKicksCounterFunc (2);
			if (SpecialKicks.Count == 3) {
				SuperPunchCounter3 = 0;
			}
		}
		if (SuperPunchCounter3 == 2) {
			if (SpecialKicks.Count > 5) {
				SpecialKicksCounterFunc (5);
			} else {
				SpecialKicksCounterFunc (2);
			}
		}
		if (SuperPunchCounter3 == 3) {
			if (SpecialKicks.Count > 6) {
				SpecialKicksCounterFunc (6);
			} else {
				SpecialKicksCounterFunc (2);
			}
			SuperPunchCounter3 = 0;			
		}
	}
	/// <summary>
	/// Sets the hook special's damage, kick slot 4 times the hard kick perk. It sets no reaction
	/// flag of its own.
	/// </summary>
	public void SuperHookFunc()
	{
		SendDamage = AttackDamageLegKicksList [4] * PerkHardKickDamage;
		SuperPunchActivBool = true;
		OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
		StartHardSoundFunc2 ();
	}
	public void SuperHook()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true && PlayerAnim.GetInteger ("Attack") == 0) {
					MyResetBlock ();
					// Halves both block chances for this one roll and doubles them back
					// afterwards, so the opponent is half as likely to block the hook. A chance of
					// 60 becomes 30 for the roll and 60 again after it.
					EnemyBlockChanceBody = EnemyBlockChanceBody / 2;
					EnemyBlockChance = EnemyBlockChance / 2;
					BlockingCalc ();
					if (!AIBool) {
						OtherPlayer.GetComponent<AI> ().ComboDoneBool = true;
						OtherPlayer.GetComponent<AI> ().ComboDoneTimer = 0.0f;
						OtherPlayer.GetComponent<InputScript> ().ResetInputScript ();
					}
					EnemyBlockChanceBody = EnemyBlockChanceBody * 2;
					EnemyBlockChance = EnemyBlockChance * 2;
					AttackAgainBool = false;
					StopAnimOnHit ();
					PlayerAnim.SetInteger ("Attack", 31);
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					if (!AIBool) {
						HideUiBtn ();
					}
				} else {
					if (!AIBool) {
						HideUiBtn ();
						AttackList.Add (31);
					} else {
						AttackList.Add (31);
					}
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
				}
				} else {
				if (!AIBool) {
					HideUiBtn ();
					AttackList.Add (31);
				} else {
					AttackList.Add (31);
				}
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
			}
		}
	}
	/// <summary>
	/// Starts the hook at once without a block roll, so the opponent's block state stays as the
	/// last roll left it.
	/// </summary>
	public void SuperHookCounter()
	{	if (gameObject.GetComponent<InputScript> ().enabled == true) {
			MyResetBlock ();
			AttackAgainBool = false;
		

			StopAnimOnHit ();
			PlayerAnim.SetInteger ("Attack", 31);
			OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
			OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
	}
	}
	/// <summary>
	/// Sets the big stomach reaction and damage from kick slot 5.
	/// </summary>
	public void SuperUppercutFunc()
	{
		BigStromatchHitBool = true;
		SuperPunchActivBool = true;
		SendDamage = AttackDamageLegKicksList [5] * PerkHardKickDamage;
		SuperPunchActivBool = true;
		OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
		StartHardSoundFunc3 ();
	}
	public void SuperUppercut()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true && PlayerAnim.GetInteger ("Attack") == 0) {
					MyResetBlock ();
					StopAnimOnHit ();
					// The Animator integer is set before the block roll here. The roll only
					// touches the opponent's block state, so the order doesn't change its result.
					PlayerAnim.SetInteger ("Attack", 32);
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					BlockingCalc ();
					if (!AIBool) {
						HideUiBtn ();
						OtherPlayer.GetComponent<AI> ().ComboDoneBool = true;
						OtherPlayer.GetComponent<AI> ().ComboDoneTimer = 0.0f;
						OtherPlayer.GetComponent<InputScript> ().ResetInputScript ();
					}
				} else {
					if (!AIBool) {
						HideUiBtn ();
						AttackList.Add (32);
					} else {
						AttackList.Add (32);
					}
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
				}
				} else {
				if (!AIBool) {
					HideUiBtn ();
					AttackList.Add (32);
				} else {
					AttackList.Add (32);
				}
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
			}
		}
	}
	public void SuperUppercutCounter()
	{	if (gameObject.GetComponent<InputScript> ().enabled == true) {
			MyResetBlock ();
			AttackAgainBool = false;
			BlockingCalc ();

			StopAnimOnHit ();
			PlayerAnim.SetInteger ("Attack", 32);
			OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
			OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
			OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
	}
	}

	/// <summary>
	/// Sets the big stomach reaction and damage from kick slot 6.
	/// </summary>
	public void SuperMidKickFunc()
	{
		BigStromatchHitBool = true;
		SendDamage = AttackDamageLegKicksList [6] * PerkHardKickDamage;
		SuperPunchActivBool = true;
		OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
		StartHardSoundFunc3 ();
	}
	public void SuperMidKick()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true && PlayerAnim.GetInteger ("Attack") == 0) {
					MyResetBodyBlock ();
					// Halves the chances around a body roll, so the opponent is half as likely to
					// body-block the mid kick.
					EnemyBlockChanceBody = EnemyBlockChanceBody / 2;
					EnemyBlockChance = EnemyBlockChance / 2;
					BlockingBodyCalc ();
					EnemyBlockChanceBody = EnemyBlockChanceBody * 2;
					EnemyBlockChance = EnemyBlockChance * 2;
					AttackAgainBool = false;
					StopAnimOnHit ();
					PlayerAnim.SetInteger ("Attack", 36);
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					if (!AIBool) {
						HideUiBtn ();
					}
				} else {
					if (!AIBool) {
						AttackList.Add (36);
						ClearListHardKickListADD ();
						HideUiBtn ();
					} else {
						AttackList.Add (36);
					}
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					}	
					} else {
					if (!AIBool) {
						HideUiBtn ();
						AttackList.Add (36);
					} else {
						AttackList.Add (36);
					}
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
				}
		}
	}
	public void SuperMidKickCounter()
	{	if (gameObject.GetComponent<InputScript> ().enabled == true) {
			MyResetBodyBlock ();
			AttackAgainBool = false;


			StopAnimOnHit ();
			PlayerAnim.SetInteger ("Attack", 36);
			OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
			OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
	}
	}
	/// <summary>
	/// Damage comes from kick slot 9. It clears BodyPunchBool and sets no reaction flag.
	/// </summary>
	public void SuperCissorKickFunc()
	{
		BodyPunchBool = false;
		AttackAgainBool = false;
		SendDamage = AttackDamageLegKicksList [9] * PerkHardKickDamage;
		SuperPunchActivBool = true;
		OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
		StartHardSoundFunc3 ();
	}
	public void SuperCissorKick()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true && PlayerAnim.GetInteger ("Attack") == 0) {
					MyResetBodyBlock ();
					BlockingCalc ();
					if (!AIBool) {
						OtherPlayer.GetComponent<AI> ().ComboDoneBool = true;
						OtherPlayer.GetComponent<AI> ().ComboDoneTimer = 0.0f;

						OtherPlayer.GetComponent<InputScript> ().ResetInputScript ();
					}
					AttackAgainBool = false;
					StopAnimOnHit ();
					PlayerAnim.SetInteger ("Attack", 39);
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					if (!AIBool) {
						HideUiBtn ();
					}
				} else {
					if (!AIBool) {
						HideUiBtn ();
						AttackList.Add (39);
					} else {
						// The computer adds the special only while fewer than two moves wait, as
						// in SuperJab.
						if (AttackList.Count < 2) {
							AttackList.Add (39);
						}
					}
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;

				}
				} else {
				if (!AIBool) {
					HideUiBtn ();
					AttackList.Add (39);
				} else {
					AttackList.Add (39);
				}
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
			}
		}
	}
	public void SuperCissorKickCounter()
	{	if (gameObject.GetComponent<InputScript> ().enabled == true) {
			MyResetBlock ();
			AttackAgainBool = false;
		

			StopAnimOnHit ();
			PlayerAnim.SetInteger ("Attack", 39);
			OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
			OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
	}
	}
	/// <summary>
	/// Sets both HeadLeftKickBool and HeadKickBoolRight, so on a landed head hit Update runs both
	/// big head reactions, each with its own damage call. Damage comes from kick slot 8.
	/// </summary>
	public void SuperJumpKickFunc()
	{
		HeadLeftKickBool = true;
		HeadKickBoolRight = true;
		AttackAgainBool = false;
		SendDamage = AttackDamageLegKicksList [8] * PerkHardKickDamage;
		SuperPunchActivBool = true;
		OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
		StartHardSoundFunc3 ();
	}
	public void SuperJumpKick()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true && PlayerAnim.GetInteger ("Attack") == 0) {
					MyResetBlock ();
					BlockingCalc ();
					if (!AIBool) {
						OtherPlayer.GetComponent<AI> ().ComboDoneBool = true;
						OtherPlayer.GetComponent<AI> ().ComboDoneTimer = 0.0f;
						OtherPlayer.GetComponent<InputScript> ().ResetInputScript ();
					}
					StopAnimOnHit ();
					PlayerAnim.SetInteger ("Attack", 38);
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					if (!AIBool) {
						HideUiBtn ();
					}
				} else {
					if (!AIBool) {
						HideUiBtn ();
						AttackList.Add (38);
					} else {
						AttackList.Add (38);
					}
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;

				}
				} else {
				// While locked, only a human queues the jump kick. A computer call still locks the
				// opponent but queues nothing.
				if (!AIBool) {
					AttackList.Add (38);
					HideUiBtn ();
				}
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
			}
		}
	}
	public void SuperJumpKickCounter()
	{	if (gameObject.GetComponent<InputScript> ().enabled == true) {
			MyResetBlock ();
			AttackAgainBool = false;
		

			StopAnimOnHit ();
			PlayerAnim.SetInteger ("Attack", 38);
			OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
			OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
			OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
	}
	}
	/// <summary>
	/// Sets the big stomach reaction, marks the attack as a body attack, and takes its damage from
	/// kick slot 7.
	/// </summary>
	public void SuperFrontKickFunc()
	{
		BigStromatchHitBool = true;
		SendDamage = AttackDamageLegKicksList [7] * PerkHardKickDamage;
		StartHardSoundFunc3 ();
		SuperPunchActivBool = true;
		BodyPunchBool = true;
		OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
	}
	public void SuperFrontKick()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true && PlayerAnim.GetInteger ("Attack") == 0) {

					MyResetBlock ();
					// The body roll runs before the halving, so it uses the full body chance. The
					// halved values exist only during the calls to the opponent below and are
					// doubled back afterwards.
					BlockingBodyCalc ();
					EnemyBlockChanceBody = EnemyBlockChanceBody / 2;
					EnemyBlockChance = EnemyBlockChance / 2;
					if (!AIBool) {
						OtherPlayer.GetComponent<AI> ().ComboDoneBool = true;
						OtherPlayer.GetComponent<AI> ().ComboDoneTimer = 0.0f;
						OtherPlayer.GetComponent<InputScript> ().ResetInputScript ();
					}
					EnemyBlockChanceBody = EnemyBlockChanceBody * 2;
					EnemyBlockChance = EnemyBlockChance * 2;
					AttackAgainBool = false;
					StopAnimOnHit ();
					PlayerAnim.SetInteger ("Attack", 37);
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					if (!AIBool) {
						HideUiBtn ();
					}
				} else {
					if (!AIBool) {
						HideUiBtn ();
						AttackList.Add (37);
					} else {
						AttackList.Add (37);
					}
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
				}
				} else {
				// As with the jump kick, only a human queues here; the opponent is locked either
				// way.
				if (!AIBool) {
					HideUiBtn ();
					AttackList.Add (37);
				}
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
			}
		}
	}
	/// <summary>
	/// Starts only while at most one move is queued.
	/// </summary>
	public void SuperFrontKickCounter()
	{	if (gameObject.GetComponent<InputScript> ().enabled == true && AttackList.Count <= 1) {
			MyResetBlock ();
			BlockingBodyCalc ();
			AttackAgainBool = false;

			StopAnimOnHit ();
			PlayerAnim.SetInteger ("Attack", 37);
			OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
			OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
			OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
	}
	}
	public void ClearListHardKickList()
	{
	}
	public void ClearListHardKickListADD()
	{
	}
 
	/// <summary>
	/// Sets the low kick reaction, rolls the opponent's body block and locks the opponent. Damage
	/// is kick slot 0 times RegulartKicksExtraDmg and the kick perk, e.g. 20 × 1.2 × 1.5 = 36.
	/// </summary>
	public void HardKick1Func()
	{
		LowKickHard1 = true;
		HeavyKickActivBool = true;
		LowKickBool = true;
		BlockingBodyCalc (); 
		OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
		AttackAgainBool = false;		
		StopAnimOnHit ();
		OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
		OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
		SendDamage = AttackDamageLegKicksList [0] * RegulartKicksExtraDmg * PerkKickDamage;	
	}

	/// <summary>
	/// Unlike the specials, there is no energy check. Only a human queues the kick when busy; a
	/// computer call while busy is dropped.
	/// </summary>
	public void HardKick1()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true ) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true && PlayerAnim.GetInteger ("Attack") == 0) {
					MyResetBlock ();
					MyResetBodyBlock ();
					BlockingBodyCalc (); 
					if (!AIBool) {
						HideUIComboButton1 ();
					}
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					StopAnimOnHit ();
		
					AttackAgainBool = false;
					PlayerAnim.SetInteger ("Attack", 33);
					// Holds the opponent's combo for 0.8 s: its timer runs on from 0.45 to 1.25.
					OtherPlayer.GetComponent<AI> ().ComboDoneBool = true;
					OtherPlayer.GetComponent<AI> ().ComboDoneTimer = 0.45f;
				} else if (!AIBool) {
					AttackList.Add (33);
					HideUIComboButton1();
				}
			} else if (!AIBool) {
				AttackList.Add (33);
				HideUIComboButton1();
			}
		}
	}
	/// <summary>
	/// Needs more than 20 energy and at most one queued move. It then starts at once and sets the
	/// damage itself.
	/// </summary>
	public void HardKick1Counter()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20 && AttackList.Count <= 1) {

			MyResetBodyBlock ();
			MyResetBlock ();
			if (Player1Bool == false) {
				ClearList ();
			}
				BlockingBodyCalc (); 
				AttackAgainBool = false;
				StopAnimOnHit ();
				PlayerAnim.SetInteger ("Attack", 33);
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
			OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
			SendDamage = AttackDamageLegKicksList [0] * RegulartKicksExtraDmg * PerkKickDamage;	
		}
	}

	/// <summary>
	/// Sets the right body reaction and damage from kick slot 1.
	/// </summary>
	public void HardKick2Func()
	{
		HeavyKickActivBool = true;
		BodyRightBool = true;
		SendDamage = AttackDamageLegKicksList [1] * RegulartKicksExtraDmg * PerkKickDamage;	
		OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
		}
	public void HardKick2()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true && PlayerAnim.GetInteger ("Attack") == 0) {
					MyResetBodyBlock ();
					MyResetBlock ();
					BlockingBodyCalc ();
					if (!AIBool) {

						// Holds the opponent's combo from a timer of 0.45, as HardKick1 does, but
						// only for a human attacker here.
						OtherPlayer.GetComponent<AI> ().ComboDoneBool = true;
						OtherPlayer.GetComponent<AI> ().ComboDoneTimer = 0.45f;
					}
					AttackAgainBool = false;
					StopAnimOnHit ();
					PlayerAnim.SetInteger ("Attack", 34);
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					if (!AIBool) {
						HideUIComboButton2 ();
					}
				} else if (!AIBool) {
					AttackList.Add (34);
					HideUIComboButton2 ();
				}
			} else if (!AIBool) {
				AttackList.Add (34);
				HideUIComboButton2 ();
			}

		}
	}
	/// <summary>
	/// Starts a move after 0.25 s by a number local to this method: 1 to 3 are HardKick1 to
	/// HardKick3, and 4 to 10 are SuperJab through SuperCissorKick. These numbers differ from the
	/// AttackList codes. Each move still runs its usual checks when the delay ends.
	/// </summary>
	IEnumerator AttackDelayFunc(int SpecialKickInt)
	{
	
		yield return new WaitForSeconds (0.25f);
		if (SpecialKickInt == 1) {
			HardKick1 ();
		}
		if (SpecialKickInt == 2) {
			HardKick2 ();
		}
		if (SpecialKickInt == 3) {
			HardKick3 ();
		}
		if (SpecialKickInt == 4) {
			SuperJab ();
		}
		if (SpecialKickInt == 5) {
			SuperHook ();
		}
		if (SpecialKickInt == 6) {
			SuperUppercut ();
		}
		if (SpecialKickInt == 7) {
			SuperMidKick ();
		}
		if (SpecialKickInt == 8) {
			SuperFrontKick ();
		}
		if (SpecialKickInt == 9) {
			SuperJumpKick ();
		}
		if (SpecialKickInt == 10) {
			SuperCissorKick ();
		}
	}
	public void HardKick2Counter()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20 && AttackList.Count <= 1) {
			MyResetBodyBlock ();
			MyResetBlock ();
			BlockingBodyCalc ();
				AttackAgainBool = false;
				StopAnimOnHit ();
				PlayerAnim.SetInteger ("Attack", 34);
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
			OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
			SendDamage = AttackDamageLegKicksList [1] * RegulartKicksExtraDmg * PerkKickDamage;	
		}
	}

	/// <summary>
	/// Sets HeadLegKickRightBool, which lets SendLegKickBlock play a leg block, and damage from
	/// kick slot 2. No head reaction flag is set here.
	/// </summary>
	public void HardKick3Func()
	{
		HeavyKickActivBool = true;
		HeadLegKickRightBool = true;
		SendDamage = AttackDamageLegKicksList [2] * RegulartKicksExtraDmg * PerkKickDamage;	
		OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
		}
	public void HardKick3()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true && PlayerAnim.GetInteger ("Attack") == 0) {
					MyResetBodyBlock ();
					MyResetBlock ();
					BlockingCalc ();
					if (!AIBool) {
						// HardKick3 sets the opponent's combo timer to 0, where the other two hard
						// kicks use 0.45.
						OtherPlayer.GetComponent<AI> ().ComboDoneBool = true;
						OtherPlayer.GetComponent<AI> ().ComboDoneTimer = 0.0f;
					}
					AttackAgainBool = false;
					StopAnimOnHit ();
					PlayerAnim.SetInteger ("Attack", 35);
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
					if (!AIBool) {
						HideUIComboButton3 ();
					}
				} else if (!AIBool) {
					AttackList.Add (35);
					HideUIComboButton3 ();
				}
			} else if (!AIBool) {
				AttackList.Add (35);
				HideUIComboButton3 ();
			}
		}
	}
	public void HardKick3Counter()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20 && AttackList.Count <= 1) {
			MyResetBodyBlock ();
			MyResetBlock ();
			BlockingCalc ();
				AttackAgainBool = false;
				StopAnimOnHit ();
				PlayerAnim.SetInteger ("Attack", 35);
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
			OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
		}
	}
	//--------------------------------------------------------------------------------
		
	public void LeftJab()
	{
		// Punches need more than 20 energy. A free fighter starts at once, without the
		// Attack-integer check the specials use. Otherwise the punch is queued only while fewer
		// than two moves wait, for human and computer alike. The other punches follow this pattern
		// with their own codes and damage slots.
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true) {
					MyResetBodyBlock ();
					MyResetBlock ();
					BlockingCalc ();
					AttackAgainBool = false;
					StopAnimOnHit ();

					PlayerAnim.SetInteger ("Attack", 1);
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					// Damage is the scaled base times the punch multiplier and perk, e.g. 8 × 1.25
					// × 1 = 10.
					SendDamage = AttackDamageList [0] * PunchesExtraDmg * PerkPunchDamage;	
				
				} else {
					if (AttackList.Count < 2) {
					AttackList.Add (1);
					} 
				}
			} else {
				
				if (AttackList.Count < 2) {
					
					AttackList.Add (1);
				}
			}
		}
	}
	/// <summary>
	/// Starts the jab at once, ignoring the lock and the queue. The other punch Counter methods are
	/// built the same way.
	/// </summary>
	public void LeftJabCounter()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			MyResetBodyBlock ();
			MyResetBlock ();
			BlockingCalc ();
				AttackAgainBool = false;
				StopAnimOnHit ();

				PlayerAnim.SetInteger ("Attack", 1);
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
				SendDamage = AttackDamageList [0] * PunchesExtraDmg * PerkPunchDamage;	

		}
	}
	//---------------------------------------------------------------------------
	public void LeftHook()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true) {
					MyResetBodyBlock ();
					MyResetBlock ();
					BlockingCalc ();
					StopAnimOnHit ();

					PlayerAnim.SetInteger ("Attack", 2);
					AttackAgainBool = false;
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					SendDamage = AttackDamageList [1] * PunchesExtraDmg * PerkPunchDamage;	
				} else if (AttackList.Count < 2) {
					

					AttackList.Add (2);

				}
			} else  if (AttackList.Count < 2) {


				AttackList.Add (2);

			}
		}
	}
	public void LeftHookCounter()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			MyResetBodyBlock ();
			MyResetBlock ();
			BlockingCalc ();
				StopAnimOnHit ();

				PlayerAnim.SetInteger ("Attack", 2);
				AttackAgainBool = false;
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;	
				SendDamage = AttackDamageList [1] * PunchesExtraDmg * PerkPunchDamage;	
		}
	}
//---------------------------------------------------------------------------
	public void LeftUppercut()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true) {
					MyResetBodyBlock ();
					MyResetBlock ();
					BlockingCalc ();
					StopAnimOnHit ();


					PlayerAnim.SetInteger ("Attack", 3);
					AttackAgainBool = false;
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					SendDamage = AttackDamageList [2] * PunchesExtraDmg * PerkPunchDamage;	
			
				} else if (AttackList.Count < 2) {
					
					AttackList.Add (3);

				}
			} else if (AttackList.Count < 2) {
				
				AttackList.Add (3);

			}
		}
	}
	public void LeftUppercutCounter()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			MyResetBodyBlock ();
			MyResetBlock ();
			BlockingCalc ();
				StopAnimOnHit ();

				PlayerAnim.SetInteger ("Attack", 3);
				AttackAgainBool = false;
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
				SendDamage = AttackDamageList [2] * PunchesExtraDmg * PerkPunchDamage;	
		}
	}

//-------------------------------------------------------------------------
	//---------------------------------------------------------------------------
	public void RightJab()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true) {
					MyResetBodyBlock ();
					MyResetBlock ();
					BlockingCalc ();
					StopAnimOnHit ();
					
					PlayerAnim.SetInteger ("Attack", 4);
					AttackAgainBool = false;
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					SendDamage = AttackDamageList [3] * PunchesExtraDmg * PerkPunchDamage;	
			
				} else if (AttackList.Count < 2) {
					
					AttackList.Add (4);

				}
			} else  if (AttackList.Count < 2) {
				
				AttackList.Add (4);

			}
		}
	}
	public void RightJabCounter()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			MyResetBodyBlock ();
			MyResetBlock ();
			StopAnimOnHit ();
			BlockingCalc ();
				PlayerAnim.SetInteger ("Attack", 4);
				AttackAgainBool = false;
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
				SendDamage = AttackDamageList [3] * PunchesExtraDmg * PerkPunchDamage;	
		}
	}
	//---------------------------------------------------------------------------
	public void RightHook()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true) {
					MyResetBodyBlock ();
					MyResetBlock ();
					BlockingCalc ();
					StopAnimOnHit ();
					
					PlayerAnim.SetInteger ("Attack", 5);
					AttackAgainBool = false;
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					SendDamage = AttackDamageList [4] * PunchesExtraDmg * PerkPunchDamage;	
			
				} else if (AttackList.Count < 2) {
					AttackList.Add (5);

				}
			} else if (AttackList.Count < 2) {
				AttackList.Add (5);

			}
		}
	}
	public void RightHookCounter()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			MyResetBodyBlock ();
			MyResetBlock ();
			BlockingCalc ();
				StopAnimOnHit ();
				PlayerAnim.SetInteger ("Attack", 5);
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
				SendDamage = AttackDamageList [4] * PunchesExtraDmg * PerkPunchDamage;	
		}
	}
//---------------------------------------------------------------------------
	public void RightUppercut()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true) {
					MyResetBodyBlock ();
					MyResetBlock ();
					BlockingCalc ();
					StopAnimOnHit ();


					PlayerAnim.SetInteger ("Attack", 6);
					AttackAgainBool = false;
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					SendDamage = AttackDamageList [5] * PunchesExtraDmg * PerkPunchDamage;	
			
				} else if (AttackList.Count < 2) {
					

					AttackList.Add (6);

				}
			} else if (AttackList.Count < 2) {
				

				AttackList.Add (6);

			}
		}
	}
	public void RightUppercutCounter()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			MyResetBlock ();
			BlockingBodyCalc ();
				StopAnimOnHit ();


				PlayerAnim.SetInteger ("Attack", 6);
				AttackAgainBool = false;
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
				SendDamage = AttackDamageList [5] * PunchesExtraDmg * PerkPunchDamage;	
		}
	}
	//---------------------------------------------------------------------------

	public void LeftJabBody()
	{
		// Body punches roll with BlockingBodyCalc, except LeftHookBody and RightHookBody, which
		// roll with BlockingCalc and so use the head chance.
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true) {
					if (!Player1Bool) {
					ClearList ();
					}
					MyResetBodyBlock ();
					MyResetBlock ();
					BlockingBodyCalc ();
					StopAnimOnHit ();

					PlayerAnim.SetInteger ("Attack", 7);
					AttackAgainBool = false;
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					SendDamage = AttackDamageList [6] * PunchesExtraDmg * PerkPunchDamage;	
			
				} else if (AttackList.Count < 2) {
					AttackList.Add (7);

				}
			} else if (AttackList.Count < 2) {
				AttackList.Add (7);

			}
		}
	}
	public void LeftJabBodyCounter()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			MyResetBodyBlock ();
			MyResetBlock ();
			BlockingCalc ();
				StopAnimOnHit ();
				PlayerAnim.SetInteger ("Attack", 7);
				AttackAgainBool = false;
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
				SendDamage = AttackDamageList [6] * PunchesExtraDmg * PerkPunchDamage;	
		}
	}

//---------------------------------------------------------------------------
	public void LeftHookBody()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true) {
					MyResetBodyBlock ();
					MyResetBlock ();
					BlockingCalc ();
					StopAnimOnHit ();

					PlayerAnim.SetInteger ("Attack", 8);
					AttackAgainBool = false;
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					SendDamage = AttackDamageList [7] * PunchesExtraDmg * PerkPunchDamage;	
			
				} else if (AttackList.Count < 2) {
					
					AttackList.Add (8);

				}
			} else if (AttackList.Count < 2) {
				

				AttackList.Add (8);
 
			}
		}
	}
	public void LeftHookBodyCounter()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			MyResetBodyBlock ();
			MyResetBlock ();
			BlockingCalc ();
				StopAnimOnHit ();
				PlayerAnim.SetInteger ("Attack", 8);
				AttackAgainBool = false;
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
				SendDamage = AttackDamageList [7] * PunchesExtraDmg * PerkPunchDamage;	
		}
	}
//---------------------------------------------------------------------------
	public void LeftUppercutBody()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true) {
					MyResetBodyBlock ();
					MyResetBlock ();
					BlockingBodyCalc ();
					StopAnimOnHit ();

					PlayerAnim.SetInteger ("Attack", 9);
					AttackAgainBool = false;
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					SendDamage = AttackDamageList [8] * PunchesExtraDmg * PerkPunchDamage;	
			
				} else if (AttackList.Count < 2) {
					
					AttackList.Add (9);

				}
			} else if (AttackList.Count < 2) {
				AttackList.Add (9);

			}
		}
	}
	public void LeftUppercutBodyCounter()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			MyResetBodyBlock ();
			MyResetBlock ();
			BlockingBodyCalc ();

				StopAnimOnHit ();


				PlayerAnim.SetInteger ("Attack", 9);
				AttackAgainBool = false;
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
				SendDamage = AttackDamageList [8] * PunchesExtraDmg * PerkPunchDamage;	
		}
	}

	//--------------------------------------------------------------------------------
	public void RightJabBody()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true) {
					MyResetBodyBlock ();
					MyResetBlock ();
					BlockingBodyCalc ();
					StopAnimOnHit ();

					PlayerAnim.SetInteger ("Attack", 10);
					AttackAgainBool = false;
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					SendDamage = AttackDamageList [9] * PunchesExtraDmg * PerkPunchDamage;	
			
				} else if (AttackList.Count < 2) {
					
					AttackList.Add (10);

				}
			} else if (AttackList.Count < 2) {
				

				AttackList.Add (10);

			}
		}
	}
	public void RightJabBodyCounter()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			MyResetBodyBlock ();
			MyResetBlock ();
			StopAnimOnHit ();
			BlockingCalc ();
				PlayerAnim.SetInteger ("Attack", 10);
				AttackAgainBool = false;
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
				SendDamage = AttackDamageList [9] * PunchesExtraDmg * PerkPunchDamage;	
		}
	}
//---------------------------------------------------------------------------
	public void RightHookBody()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true) {
					MyResetBodyBlock ();
					MyResetBlock ();
					BlockingCalc ();
					StopAnimOnHit ();

					PlayerAnim.SetInteger ("Attack", 11);
					AttackAgainBool = false;
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					SendDamage = AttackDamageList [10] * PunchesExtraDmg * PerkPunchDamage;	
			
				} else if (AttackList.Count < 2) {
					AttackList.Add (11);

				}
			} else  if (AttackList.Count < 2) {
				AttackList.Add (11);

			}
		}
	}
	public void RightHookBodyCounter()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			MyResetBodyBlock ();
			MyResetBlock ();
			BlockingCalc ();
				StopAnimOnHit ();
				PlayerAnim.SetInteger ("Attack", 11);
				AttackAgainBool = false;
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
				SendDamage = AttackDamageList [10] * PunchesExtraDmg * PerkPunchDamage;	
		}
	}
//---------------------------------------------------------------------------
	public void RightUppercutBody()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			if (CantAttackBool == false) {
				if (AttackAgainBool == true) {
					MyResetBodyBlock ();
					MyResetBlock ();
					BlockingBodyCalc ();
					StopAnimOnHit ();

					PlayerAnim.SetInteger ("Attack", 12);
					AttackAgainBool = false;
					OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
					OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
					SendDamage = AttackDamageList [11] * PunchesExtraDmg * PerkPunchDamage;	
			
				} else if (AttackList.Count < 2) {
					
					AttackList.Add (12);

				}
			} else if (AttackList.Count < 2) {
				
				AttackList.Add (12);

			}
		}
	}
	public void RightUppercutBodyCounter()
	{
		if (gameObject.GetComponent<InputScript> ().enabled == true && gameObject.GetComponent<HealthScript> ().energy > 20) {
			MyResetBodyBlock ();
			MyResetBlock ();
			BlockingBodyCalc ();
				StopAnimOnHit ();
				PlayerAnim.SetInteger ("Attack", 12);
				AttackAgainBool = false;
				OtherPlayer.GetComponent<InputScript> ().CantAttackBool = true;
				OtherPlayer.GetComponent<InputScript> ().CantAttackTimer = 0.0f;
				SendDamage = AttackDamageList [11] * PunchesExtraDmg * PerkPunchDamage;	
		}
	}
	/// <summary>
	/// Stores a value that Update copies into ReplayAttack when the next hit lands.
	/// </summary>
	public void ZReplayAttackFunction(int ReplayInt)
	{
		ReplayAttackNow = ReplayInt;
	}


	public void ClearList(){
	}
		
	/// <summary>
	/// Plays the opponent's leg block when the current move set HeadLegKickRightBool and the last
	/// head roll gave a block.
	/// </summary>
	public void SendLegKickBlock()
	{if(HeadLegKickRightBool	== true && LegBlockBool == true)
		{
			OtherPlayer.gameObject.GetComponent<Animator> ().Play ("NewLegKickBLock");
		}
	}
	/// <summary>
	/// Plays the opponent's low block once for a hard low kick that the body roll blocked, then
	/// clears both flags so it can't repeat.
	/// </summary>
	public void SendLowLegKickBlock()
	{
		if (LowLegKickBlock == true && LowKickHard1 == true) {
			OtherPlayer.gameObject.GetComponent<Animator> ().Play ("LowLegKickNew");
			Debug.Log ("LOOOOOOW KIIIICK");
			LowLegKickBlock = false;
			LowKickHard1 = false;
		}
	}

	/// <summary>
	/// Rolls whether the opponent raises a head block, writing straight to the opponent's Animator
	/// and InputScript. The roll is skipped while the opponent's NoBlockBool is set. The roll runs
	/// from 0 to 100: with EnemyBlockChance 30, a roll of 25.5 blocks, while a roll of 70 lowers
	/// both of the opponent's blocks.
	/// </summary>
	public void BlockingCalc()
	{




		if (OtherPlayer.GetComponent<InputScript>().NoBlockBool == false) {
			float EnemyBlockRandom = UnityEngine.Random.Range (0f, 10000f);
			EnemyBlockRandom = EnemyBlockRandom / 100;
			if (EnemyBlockChance >= EnemyBlockRandom) {
				LegBlockBool = true;
				ActivateBlock ();
			}		 else {
				// A failed roll sets the opponent's NoBlockBool through resetBlock, so further
				// rolls are skipped until the opponent's BlockFunc clears it 0.7 s later.
				resetBlock ();
				resetBlockBody ();
			}
		}
	}
	void resetBlock()
	{
		OtherPlayer.gameObject.GetComponent<Animator> ().SetBool ("BlockUp", false);
		OtherPlayer.GetComponent<InputScript>().BlockUPBool = false;
		OtherPlayer.GetComponent<InputScript>().NoBlockBool = true;
		LegBlockBool = false;

	}
	void ActivateBlock()
	{

		OtherPlayer.gameObject.GetComponent<Animator> ().SetBool ("BlockUp", true);
		OtherPlayer.GetComponent<InputScript>().BlockUPBool = true;
		// Clearing the opponent's NoBlockBool keeps later rolls possible while it holds the block.
		OtherPlayer.GetComponent<InputScript>().NoBlockBool = false;
	}
	/// <summary>
	/// Drops this fighter's own head block when it attacks and sets NoBlockBool, so the opponent's
	/// rolls leave it unguarded until BlockFunc clears the flag 0.7 s later.
	/// </summary>
	void MyResetBlock()
	{
		
		GetComponent<Animator> ().SetBool ("BlockUp", false);
		BlockUPBool = false;
		NoBlockBool = true;
		BlockTimer = 0.0f;
	}
	/// <summary>
	/// Body counterpart of MyResetBlock.
	/// </summary>
	void MyResetBodyBlock()
	{

		GetComponent<Animator> ().SetBool ("BlockDown", false);
		BlockDownBool = false;
		NoBlockBool = true;
		BlockTimer = 0.0f;
	}

	/// <summary>
	/// A chance of 100 makes every roll succeed, since rolls never exceed 100; AutoBlockingOff's 0
	/// makes a block all but impossible.
	/// </summary>
	public void AutoBlockingON()
	{
		EnemyBlockChance = 100;
		EnemyBlockChanceBody = 100;
	}
	public void AutoBlockingOff()
	{
		EnemyBlockChance = 0;
		EnemyBlockChanceBody = 0;
	}
	/// <summary>
	/// Sliders give 0 to 1, e.g. 0.35 becomes a 35 percent chance.
	/// </summary>
	public void BlockChanceBodySlider(float chance)
	{
		EnemyBlockChanceBody = chance * 100;
	}

	public void BlockChanceHeadSlider(float chance)
	{
		EnemyBlockChance = chance * 100;
	}

	/// <summary>
	/// Same as BlockingCalc, with EnemyBlockChanceBody and the body block. A failed roll lowers the
	/// head block too.
	/// </summary>
	public void BlockingBodyCalc()
	{

		if (OtherPlayer.GetComponent<InputScript>().NoBlockBool == false) {
			float EnemyBlockRandom = UnityEngine.Random.Range (0f, 10000f);
			EnemyBlockRandom = EnemyBlockRandom / 100;
			if (EnemyBlockChanceBody >= EnemyBlockRandom) {
				ActivateBlockBody ();
			} else {
				resetBlock ();
				resetBlockBody ();
			}
		}
	}
	void resetBlockBody()
	{
		OtherPlayer.gameObject.GetComponent<Animator> ().SetBool ("BlockDown", false);
		OtherPlayer.GetComponent<InputScript>().BlockDownBool = false;
		OtherPlayer.GetComponent<InputScript>().NoBlockBool = true;
		// LowLegKickBlock follows the outcome of the last body roll.
		LowLegKickBlock = false;
	}
	void ActivateBlockBody()
	{

		OtherPlayer.gameObject.GetComponent<Animator> ().SetBool ("BlockDown", true);
		OtherPlayer.GetComponent<InputScript>().BlockDownBool = true;
		OtherPlayer.GetComponent<InputScript>().NoBlockBool = false;
		LowLegKickBlock = true;
	}

	/// <summary>
	/// Runs every frame from Update. It clears NoBlockBool 0.7 s after it was set. While
	/// BlockBodyBool or BlockHeadBool is set, it re-rolls once a second whether the opponent keeps
	/// that block: a low roll drops the block and ends the holding, and any other roll renews it.
	/// </summary>
	void BlockFunc()
	{

		if (NoBlockBool == true) {
			BlockTimer = BlockTimer + Time.deltaTime;

			if (BlockTimer > 0.7f) {
				NoBlockBool = false;
				BlockTimer = 0.0f;
			}
		}

		if (BlockBodyBool == true) {
			BlockTimer = BlockTimer + Time.deltaTime;
			if (BlockTimer > 1.0f) {
				BlockTimer = 0.0f;

				// The roll starts at 1, so BlockOffChance 40 drops the block for rolls from 1 to
				// 40, about 39% of the range.
				float BlockOffRandom = UnityEngine.Random.Range (100f, 10000f);
				BlockOffRandom = BlockOffRandom / 100;
				if (BlockOffRandom <= BlockOffChance) {
					resetBlockBody ();
					Debug.Log ("Reset BodyBlock");
					BlockBodyBool = false;
				} else {
					ActivateBlockBody ();

				}
			}
		}
		if (BlockHeadBool == true) {

			BlockTimer = BlockTimer + Time.deltaTime;

			if (BlockTimer > 1.0f) {
				BlockTimer = 0.0f;

				float BlockOffRandom = UnityEngine.Random.Range (100f, 10000f);
				BlockOffRandom = BlockOffRandom / 100;
				if (BlockOffRandom <= BlockOffChance) {
					resetBlock ();
					Debug.Log ("Reset Head Block");
					BlockHeadBool = false;
				} else {
					ActivateBlock ();

				}
			}
		}
	}

	/// <summary>
	/// Empties the queue, clears the hit flags and the lock, and frees the fighter to attack again.
	/// The opponent calls it when a human starts a special.
	/// </summary>
	public void ResetInputScript()
	{ 
		AttackList.Clear ();
		HeadPunchBool = false;
		BodyPunchBool = false;
		BodyBool = false;
		HeadBool = false;
		HitStrike = 0;
		HitStrikeTimer = 0.0f;
		CantAttackBool = false;
		CantAttackTimer = 0.0f;
		AttackAgainBool = true;
		Debug.Log ("REset InputScript!!!");
	}
	/// <summary>
	/// Ends the current move: Attack returns to 0 and the fighter is free again. If a move is
	/// queued, AttackListFunc starts it straight away, unless the lock is still on, in which case
	/// the move queues itself again.
	/// </summary>
	public void CancleAttack()
	{	SuperPunchActivBool = false;
		PlayerAnim.SetInteger ("Attack", 0);
		AttackAgainBool = true;
		if (AttackList.Count > 0) {
			NextAttackBool = true;
			AttackListFunc ();
		} else {
			NextAttackBool = false;
		}
	}
	// Update is called once per frame
	void Update () {
		// Player 1's combo and super buttons turn white and clickable at 25 energy or more, and
		// gray and unclickable below that. Only the colour and Button.enabled change, so a button
		// hidden by disabling its Image stays invisible.
		if (Player1Bool) {
			if (gameObject.GetComponent<HealthScript> ().energy >= 25) {
				ComboBtn1.GetComponent<Image> ().color = Color.white;
				ComboBtn2.GetComponent<Image> ().color = Color.white;
				ComboBtn3.GetComponent<Image> ().color = Color.white;
				ComboBtn1.GetComponent<Button> ().enabled = true;
				ComboBtn2.GetComponent<Button> ().enabled = true;
				ComboBtn3.GetComponent<Button> ().enabled = true;
				SuperPunchBtn1.GetComponent<Image> ().color = Color.white;
				SuperPunchBtn2.GetComponent<Image> ().color = Color.white;
				SuperPunchBtn3.GetComponent<Image> ().color = Color.white;
				SuperPunchBtn1.GetComponent<Button> ().enabled = true;
				SuperPunchBtn2.GetComponent<Button> ().enabled = true;
				SuperPunchBtn3.GetComponent<Button> ().enabled = true;
			} else {
				ComboBtn1.GetComponent<Image> ().color = Color.gray;
				ComboBtn2.GetComponent<Image> ().color = Color.gray;
				ComboBtn3.GetComponent<Image> ().color = Color.gray;
				ComboBtn1.GetComponent<Button> ().enabled = false;
				ComboBtn2.GetComponent<Button> ().enabled = false;
				ComboBtn3.GetComponent<Button> ().enabled = false;
				SuperPunchBtn1.GetComponent<Image> ().color = Color.gray;
				SuperPunchBtn2.GetComponent<Image> ().color = Color.gray;
				SuperPunchBtn3.GetComponent<Image> ().color = Color.gray;
				SuperPunchBtn1.GetComponent<Button> ().enabled = false;
				SuperPunchBtn2.GetComponent<Button> ().enabled = false;
				SuperPunchBtn3.GetComponent<Button> ().enabled = false;
			}
		}
		
		// Releases the lock 0.45 s after it was set for a human and 0.7 s for the computer, then
		// plays the head of the queue. Each new attack by the opponent zeroes the timer and
		// restarts the wait.
		if (CantAttackBool == true) {
			CantAttackTimer = CantAttackTimer + Time.deltaTime;
			if (AIBool == false) {
				if (CantAttackTimer > (0.45f)) {
					CantAttackBool = false;
					CantAttackTimer = 0.0f;
					AttackListFunc ();
				}
			} else {
				if (CantAttackTimer > (0.7f)) {
					CantAttackBool = false;
					CantAttackTimer = 0.0f;
					AttackListFunc ();
				}				
			}
		}

		// With more than two moves queued, Player 2 removes the first entry whose value is 3.
		// List.Remove matches a value, not an index, and does nothing if no 3 is queued.
		if (Player1Bool == false) {
			if (AttackList.Count > 2) {
				AttackList.Remove (3);
			}
		}

		// Layer 3's None state clears the Break parameter that a landed or blocked hit sets.
		if (PlayerAnim.GetCurrentAnimatorStateInfo (3).IsName ("None")) {
			PlayerAnim.SetBool ("Break", false);
		}

		// Layer 3's NoAttack state frees the fighter only when nothing is queued and Attack is 0,
		// and it always clears the fighter's attacker flag.
		if (PlayerAnim.GetCurrentAnimatorStateInfo (3).IsName ("NoAttack")) {
			Debug.Log ("NOATTACK");
			if (AttackList.Count == 0 && PlayerAnim.GetInteger("Attack") == 0) {
			AttackAgainBool = true;
			}
			NextAttackBool = false;

			if (Player1Bool == true) {
				PlayerMovementGO.GetComponent<PlayerMovement> ().Player1AttackerBool = false;
			}
			if (Player1Bool == false) {
				PlayerMovementGO.GetComponent<PlayerMovement> ().Player2AttackerBool = false;
			}
		}
		// Hits don't reset HitStrikeTimer, so HitStrike counts within fixed 5 s windows. A fourth
		// hit or block inside one window makes Player 1 call PlayerForward and Player 2 call
		// PlayerBackward, and starts a new window.
		HitStrikeTimer = HitStrikeTimer + Time.deltaTime;
		if (HitStrikeTimer > 5.0) {
			HitStrike = 0;		
			HitStrikeTimer = 0.0f;
		} else {
			if (HitStrike >= 4) {
				
				if (Player1Bool) {
					PlayerMovementGO.GetComponent<PlayerMovement> ().MovementTimer = 0.0f;
					PlayerMovementGO.GetComponent<PlayerMovement> ().StopMovement ();
					PlayerMovementGO.GetComponent<PlayerMovement> ().PlayerForward ();
				} else {
					PlayerMovementGO.GetComponent<PlayerMovement> ().MovementTimer = 0.0f;
					PlayerMovementGO.GetComponent<PlayerMovement> ().StopMovement ();
					PlayerMovementGO.GetComponent<PlayerMovement> ().PlayerBackward ();
				}
				HitStrikeTimer = 0.0f;
				HitStrike = 0;
			}
		}
		// StopAnimOnHit starts this timer at 0 or 1.2, so an interrupted turn resumes after 0.25 s
		// and an interrupted walk after 1.45 s. Later expiries find RecordTurnInt at 0 and do
		// nothing.
		if (StartRotationBool == true) {
			timer = timer + Time.deltaTime;
			if (timer > 1.45f) {
				if (RecordTurnInt == 1) {
					PlayerMovementGO.GetComponent<PlayerMovement> ().TurnAroundLeft = true;
				}
				if (RecordTurnInt == 2) {
					PlayerMovementGO.GetComponent<PlayerMovement> ().TurnAroundRight = true;
				}
				if (RecordTurnInt == 3) {
						PlayerMovementGO.GetComponent<PlayerMovement> ().Player1MovementBool = true;
				}
				if (RecordTurnInt == 4) {
					PlayerMovementGO.GetComponent<PlayerMovement> ().Player2MovementBool = true;
				}
				RecordTurnInt = 0;
				timer = 0.0f;
			}
		}
		// A body attack met by the opponent's body block. The opponent loses SendDamage × (0.5 -
		// DefenseF / 250) × AddRageDamageValue, e.g. 20 × (0.5 - 25 / 250) × 1 = 8, but only if it
		// has more life than that, so a blocked hit never takes its last life. The attacker pays 5
		// energy, and BlockBodyBool starts BlockFunc's hold rolls.
		if (OtherPlayer.GetComponent<InputScript>().BlockDownBool == true && BodyBool == true && BodyPunchBool == true) {
			if (OtherPlayer.GetComponent<HealthScript> ().life > (SendDamage * (0.5f - DefenseF / 250) * AddRageDamageValue)) {
				OtherPlayer.GetComponent<HealthScript> ().GetLife (-SendDamage * (0.5f - DefenseF/250) * AddRageDamageValue, 5);
			}		
				HitStrike++;
				TotalBlocks++;
			if (Player1Bool) {
				MainCameraGO.GetComponent<CameraScript> ().Player1Bool = true;
			} else {
				MainCameraGO.GetComponent<CameraScript> ().Player1Bool = false;
			}
			gameObject.GetComponent<HealthScript> ().GetEnergy (-5.0f);
				MainCameraGO.GetComponent<CameraScript> ().StartShake (0.25f);
			if (Player1Bool) {
				PlayerMovementGO.GetComponent<PlayerMovement> ().Player2AttackerBool = false;
			} else {
				PlayerMovementGO.GetComponent<PlayerMovement> ().Player1AttackerBool = false;
			}
			BlockSoundFunc ();
				PlayerAnim.SetBool ("Break", true);
				HeadPunchBool = false;
				BodyBool = false;
				BlockBodyBool = true;
				OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 0.6f);
		}

		// A head attack met by the opponent's head block, with the same reduced damage and energy
		// cost. The special and heavy flags are cleared first, so they don't carry over to the
		// next hit. Each set direction flag becomes the BlockCenter animation and is cleared.
		if (OtherPlayer.GetComponent<InputScript>().BlockUPBool == true && HeadBool == true && HeadPunchBool == true ) {
			if (SuperPunchActivBool == true || HeavyKickActivBool == true) {
				SuperPunchActivBool = false;
				HeavyKickActivBool = false;
				OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 0.6f);
			}
			HitStrike++;
			TotalBlocks++;
			if (OtherPlayer.GetComponent<HealthScript> ().life > (SendDamage * (0.5f - DefenseF/250) * AddRageDamageValue)) {
				OtherPlayer.GetComponent<HealthScript> ().GetLife (-SendDamage * (0.5f - DefenseF/250) * AddRageDamageValue, 5);
			}
			if (Player1Bool) {
				MainCameraGO.GetComponent<CameraScript> ().Player1Bool = true;
			} else {
				MainCameraGO.GetComponent<CameraScript> ().Player1Bool = false;
			}
				MainCameraGO.GetComponent<CameraScript> ().StartShake (0.25f);
			if (Player1Bool) {
				PlayerMovementGO.GetComponent<PlayerMovement> ().Player2AttackerBool = false;
			} else {
				PlayerMovementGO.GetComponent<PlayerMovement> ().Player1AttackerBool = false;
			}
				gameObject.GetComponent<HealthScript> ().GetEnergy (-5.0f);
				BlockHeadBool = true;
				BlockSoundFunc ();
				PlayerAnim.SetBool ("Break", true);
				HeadPunchBool = false;
				HeadBool = false;


				if (FrontBool == true) {
					OtherPlayer.GetComponent<Animator> ().Play ("BlockCenter");

					FrontBool = false;
				}

				if (UpBool == true) {
					OtherPlayer.GetComponent<Animator> ().Play ("BlockCenter");

					UpBool = false;
				}

				if (RightBool == true) {
					OtherPlayer.GetComponent<Animator> ().Play ("BlockCenter");

					RightBool = false;
				}

				if (LeftBool == true) {
					OtherPlayer.GetComponent<Animator> ().Play ("BlockCenter");

					LeftBool = false;
				}
				OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 0.6f);
		}
		// A head attack that wasn't head-blocked. It counts the hit for HitStrike, RoundHits and
		// both bars, then picks a sound: pain for specials, leg kick for heavy kicks, punch
		// otherwise. Each set reaction flag then applies SendDamage × AddRageDamageValue with its
		// own code, plays its animation and effect, and is cleared.
		if (HeadBool == true && HeadPunchBool == true && !OtherPlayer.GetComponent<InputScript>().BlockUPBool) {
				OnceBool = false;
				OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 0.6f);
			ReplayAttack = ReplayAttackNow;
				HitStrike++;
			RoundHits++;
			ComboBarFunc ();
				SuperPunchBarFunc ();
				if (!SuperPunchActivBool) {
					if (!HeavyKickActivBool) {
						PunchSound ();
					} else {
						LegKickSound ();
					}
			} else {
				HardPunchSoundSoundFunc ();
				if (!gameObject.GetComponent<HealthScript> ().PracticeBool) {
					// Outside practice, the KO bar is started only if it isn't already shown.
					if (OtherPlayer.GetComponent<HealthScript> ().KOBarAll.activeSelf == false) {
						OtherPlayer.GetComponent<HealthScript> ().StartKoBar (OtherPlayer);
					}
				}
				}
			if (Player1Bool) {
				MainCameraGO.GetComponent<CameraScript> ().Player1Bool = true;
			} else {
				MainCameraGO.GetComponent<CameraScript> ().Player1Bool = false;
			}
			if (Player1Bool) {
				PlayerMovementGO.GetComponent<PlayerMovement> ().Player2AttackerBool = false;
			} else {
				PlayerMovementGO.GetComponent<PlayerMovement> ().Player1AttackerBool = false;
			}
				PlayerAnim.SetBool ("Break", true);
				if (FrontBool == true) {
				OtherPlayer.GetComponent<HealthScript> ().GetLife (-SendDamage * AddRageDamageValue, 4);
					OtherPlayer.GetComponent<Animator> ().Play ("HeadBack");
					MainCameraGO.GetComponent<CameraScript> ().StartShake (0.5f);
					if (OtherPlayer.GetComponent<InputScript> ().BloodDropsBool == false) {
						FrontHitDrops.SetActive (true);
						FrontHitDrops.GetComponent<Animator> ().Play ("Drops");
					} else {
						FrontHitBlood.SetActive (true);
						FrontHitBlood.GetComponent<Animator> ().Play ("Drops");
					}
					// OnceBool makes only the first matching reaction of a special or heavy kick
					// count as a kick; any further one counts as a punch.
					if (SuperPunchActivBool == true && OnceBool == false || HeavyKickActivBool == true && OnceBool == false) {
						TotalKicks++;
						OnceBool = true;
					} else {
						TotalPunches++;
						OnceBool = true;
					}
					FrontBool = false;
				}

				if (UpBool == true) {
				OtherPlayer.GetComponent<HealthScript> ().GetLife (-SendDamage * AddRageDamageValue, 3);
					OtherPlayer.GetComponent<Animator> ().Play ("HeadUp");
					UpBool = false;
					MainCameraGO.GetComponent<CameraScript> ().StartShake (1.0f);
					if (OtherPlayer.GetComponent<InputScript> ().BloodDropsBool == false) {
						FrontHitDrops.SetActive (true);
						FrontHitDrops.GetComponent<Animator> ().Play ("Drops");
					} else {
						FrontHitBlood.SetActive (true);
						FrontHitBlood.GetComponent<Animator> ().Play ("Drops");
					}
					if (SuperPunchActivBool == true && OnceBool == false || HeavyKickActivBool == true && OnceBool == false) {
						TotalKicks++;
						OnceBool = true;
					} else {
						TotalPunches++;
						OnceBool = true;
					}

				}

				if (RightBool == true) {
					MainCameraGO.GetComponent<CameraScript> ().StartShake (0.5f);
				OtherPlayer.GetComponent<HealthScript> ().GetLife (-SendDamage * AddRageDamageValue, 2);
					OtherPlayer.GetComponent<Animator> ().Play ("HeadRight");
					RightBool = false;
					if (OtherPlayer.GetComponent<InputScript> ().BloodDropsBool == false) {
						RightHitDrops.SetActive (true);
						RightHitDrops.GetComponent<Animator> ().Play ("Drops");
					} else {
						RightHitBlood.SetActive (true);
						RightHitBlood.GetComponent<Animator> ().Play ("Drops");
					}
					if (SuperPunchActivBool == true && OnceBool == false || HeavyKickActivBool == true && OnceBool == false) {
						TotalKicks++;
						OnceBool = true;
					} else {
						TotalPunches++;
						OnceBool = true;
					}
				}

				if (LeftBool == true) {
					MainCameraGO.GetComponent<CameraScript> ().StartShake (0.5f);
				OtherPlayer.GetComponent<HealthScript> ().GetLife (-SendDamage * AddRageDamageValue, 1);
					OtherPlayer.GetComponent<Animator> ().Play ("HeadLeft");
					LeftBool = false;
					if (OtherPlayer.GetComponent<InputScript> ().BloodDropsBool == false) {
						LeftHitDrops.SetActive (true);
						LeftHitDrops.GetComponent<Animator> ().Play ("Drops");
					} else {
						LeftHitBlood.SetActive (true);
						LeftHitBlood.GetComponent<Animator> ().Play ("Drops");
					}
					if (SuperPunchActivBool == true && OnceBool == false || HeavyKickActivBool == true && OnceBool == false) {
						TotalKicks++;
						OnceBool = true;
					} else {
						TotalPunches++;
						OnceBool = true;
					}
				}
				// Head kicks count as kicks every time, without the OnceBool check.
				if (HeadKickBoolRight == true) {
					MainCameraGO.GetComponent<CameraScript> ().StartShake (1.25f);
				OtherPlayer.GetComponent<HealthScript> ().GetLife (-SendDamage * AddRageDamageValue, 6);
					OtherPlayer.GetComponent<Animator> ().Play ("BigHitHead");
					HeadKickBoolRight = false;

					if (OtherPlayer.GetComponent<InputScript> ().BloodDropsBool == false) {
						LeftHitDrops.SetActive (true);
						LeftHitDrops.GetComponent<Animator> ().Play ("Drops");
					} else {
						LeftHitBlood.SetActive (true);
						LeftHitBlood.GetComponent<Animator> ().Play ("Drops");
					}

					TotalKicks++;
				}
				// This reaction also raises the opponent's layer 2 to full weight.
				if (HeadLeftKickBool == true) {
				OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
					MainCameraGO.GetComponent<CameraScript> ().StartShake (1.25f);
					Debug.Log ("Kick");
				OtherPlayer.GetComponent<HealthScript> ().GetLife (-SendDamage * AddRageDamageValue, 1);
					OtherPlayer.GetComponent<Animator> ().Play ("BigHitHeadLeft");
					if (OtherPlayer.GetComponent<InputScript> ().BloodDropsBool == false) {
						LeftHitDrops.SetActive (true);
						LeftHitDrops.GetComponent<Animator> ().Play ("Drops");
					} else {
						LeftHitBlood.SetActive (true);
						LeftHitBlood.GetComponent<Animator> ().Play ("Drops");
					}
					HeadLeftKickBool = false;
					TotalKicks++;
				}

				HeadPunchBool = false;
				HeadBool = false;
			SuperPunchActivBool = false;
			HeavyKickActivBool = false;

		}
		// A body attack that wasn't body-blocked. It is counted and sounded as above, gives the
		// opponent a StromatchHit of -0.3, and then the body reaction flags apply their damage.
		if (BodyBool == true && BodyPunchBool == true && !OtherPlayer.GetComponent<InputScript>().BlockDownBool) {
				OnceBool = false;

				HitStrike++;
			RoundHits++;
			ComboBarFunc ();
				SuperPunchBarFunc ();
			ReplayAttack = ReplayAttackNow;
				OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 0.6f);
				if (!SuperPunchActivBool) {
					if (!HeavyKickActivBool) {
						PunchSound ();
					} else {
						LegKickSound ();
					}
			} else {
				HardPunchSoundSoundFunc ();
				if (!gameObject.GetComponent<HealthScript> ().PracticeBool) {
					if (OtherPlayer.GetComponent<HealthScript> ().KOBarAll.activeSelf == false) {
						OtherPlayer.GetComponent<HealthScript> ().StartKoBar (OtherPlayer);
					}
				}
				}
			if (Player1Bool) {
				MainCameraGO.GetComponent<CameraScript> ().Player1Bool = true;
			} else {
				MainCameraGO.GetComponent<CameraScript> ().Player1Bool = false;
			}
				MainCameraGO.GetComponent<CameraScript> ().StartShake (0.35f);
			if (Player1Bool) {
				PlayerMovementGO.GetComponent<PlayerMovement> ().Player2AttackerBool = false;
			} else {
				PlayerMovementGO.GetComponent<PlayerMovement> ().Player1AttackerBool = false;
			}
			OtherPlayer.GetComponent<HealthScript> ().StromatchHit (-0.3f);
				PlayerAnim.SetBool ("Break", true);
				if (BodyLeftBool == true) {
					OtherPlayer.GetComponent<Animator> ().Play ("LeftBody");
					BodyLeftBool = false;
				OtherPlayer.GetComponent<HealthScript> ().GetLife (-SendDamage * AddRageDamageValue, 5);
					if (SuperPunchActivBool == true && OnceBool == false || HeavyKickActivBool == true && OnceBool == false) {
						TotalKicks++;
						OnceBool = true;
					} else {
						TotalPunches++;
						OnceBool = true;
					}
				}
				if (BodyRightBool == true) {
				OtherPlayer.GetComponent<HealthScript> ().GetLife (-SendDamage * AddRageDamageValue, 5);
					OtherPlayer.GetComponent<Animator> ().Play ("RightBody");
					BodyRightBool = false;
					if (SuperPunchActivBool == true && OnceBool == false || HeavyKickActivBool == true && OnceBool == false) {
						TotalKicks++;
						OnceBool = true;
					} else {
						TotalPunches++;
						OnceBool = true;
					}
				}

				// Outside practice, a low kick deals damage only while the opponent has more life
				// than the damage. With the KO bar shown, the damage must also fit in the bar:
				// width 100, SendDamage 20 and KoBarMultiplicator 2 leave 60, so it applies. The
				// bar itself isn't changed here. In practice the kick plays its animation but
				// deals no damage.
				if (LowKickBool == true) {
					if (PracticeBool == false) {
						if (OtherPlayer.GetComponent<HealthScript> ().life > (SendDamage * AddRageDamageValue)) {
							if (OtherPlayer.GetComponent<HealthScript> ().KOBarAll.activeSelf == false) {
								OtherPlayer.GetComponent<HealthScript> ().GetLife (-SendDamage * AddRageDamageValue, 5);
							} else {
								float xKOFloat = OtherPlayer.GetComponent<HealthScript> ().KoBar.GetComponent<RectTransform> ().sizeDelta.x;
								float DamageKo = SendDamage * OtherPlayer.GetComponent<HealthScript> ().KoBarMultiplicator;
								xKOFloat = xKOFloat - DamageKo;
								if (xKOFloat >= 0) {
									OtherPlayer.GetComponent<HealthScript> ().GetLife (-SendDamage * AddRageDamageValue, 5);
								}
							}
						}

					}
					OtherPlayer.GetComponent<Animator> ().Play ("GetLegKick");
					LowKickBool = false;
					TotalKicks++;
				}

				// The big stomach reaction raises the opponent's layer 2 to full weight and always
				// counts as a kick.
				if (BigStromatchHitBool == true) {
					OtherPlayer.GetComponent<Animator> ().SetLayerWeight (2, 1);
					
					OtherPlayer.GetComponent<HealthScript> ().GetLife (-SendDamage * AddRageDamageValue, 5);
					OtherPlayer.GetComponent<Animator> ().Play ("BigReactionStromatch");
					BigStromatchHitBool = false;
					TotalKicks++;
				}
				HeadPunchBool = false;
				BodyBool = false;
			SuperPunchActivBool = false;
			HeavyKickActivBool = false;
		}




		// Block timers and hold rolls run last, after this frame's hits are resolved.
		BlockFunc ();
	}
	/// <summary>
	/// Called when a move starts. With both fighters in the ring, it records a turn or walk the
	/// move interrupts so Update can restart it, flags the other fighter's turn in PlayerMovement,
	/// and stops movement. A turn starts the restore timer at 1.2 instead of 0. If both turn flags
	/// are set the right turn wins, and a set movement flag overrides the turn record, Player 2's
	/// over Player 1's.
	/// </summary>
	void StopAnimOnHit()
	{
		StartRotationBool = true;
		timer = 0.0f;
		if (PlayerMovementGO.GetComponent<PlayerMovement>().MidPositionGO.GetComponent<MidPosition>().PlayersInTheRing == 2) {
			if (PlayerMovementGO.GetComponent<PlayerMovement> ().TurnAroundLeft == true) {
				timer = 1.2f;
				RecordTurnInt = 1;
				if (Player1Bool == true) {
					PlayerMovementGO.GetComponent<PlayerMovement> ().Player2TurnBool = true;
				}
				if (Player1Bool == false) {
					PlayerMovementGO.GetComponent<PlayerMovement> ().Player1TurnBool = true;
				}
			}
			if (PlayerMovementGO.GetComponent<PlayerMovement> ().TurnAroundRight == true) {
				timer = 1.2f;
				RecordTurnInt = 2;
				if (Player1Bool == true) {
					PlayerMovementGO.GetComponent<PlayerMovement> ().Player2TurnBool = true;
				}
				if (Player1Bool == false) {
					PlayerMovementGO.GetComponent<PlayerMovement> ().Player1TurnBool = true;
				}
			}
			if (PlayerMovementGO.GetComponent<PlayerMovement> ().Player1MovementBool == true) {
				RecordTurnInt = 3;
			}
			if (PlayerMovementGO.GetComponent<PlayerMovement> ().Player2MovementBool == true) {
				RecordTurnInt = 4;
			}

	 
			PlayerMovementGO.GetComponent<PlayerMovement> ().StopMovement ();
		}
	}
}
