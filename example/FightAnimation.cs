// The engine's part of the fight that Unity's animation clips and physics would play: when a
// fighter's Attack parameter becomes a move's code, its clip runs with the clip's events on the
// fighter; within reach the armed hand or leg touches the opponent's head or body collider; a clip
// that no other follows passes the attack layer through NoAttack. It also ends the dodges and the
// big step back, plays the steps while player 1 walks, and sends the ring edge's and the fighters'
// own contacts.
using System.Collections.Generic;
using UnityEngine;

public class FightAnimation
{
	/// <summary>How a move's clip goes: counted as punch or kick, reaction, arming and special.</summary>
	sealed class Move
	{
		public bool Kick, Head, Leg, Left;
		public int Reaction;
		public string Special, Dodge;
	}

	static readonly Dictionary<int, Move> Moves = new Dictionary<int, Move>
	{
		{ 1, new Move { Head = true, Left = true, Reaction = 2, Dodge = "DodgeStartFunc" } },
		{ 2, new Move { Head = true, Left = true, Reaction = 5, Dodge = "DodgeHooksFunc" } },
		{ 3, new Move { Head = true, Left = true, Reaction = 3 } },
		{ 4, new Move { Head = true, Reaction = 2, Dodge = "DodgeStartFunc" } },
		{ 5, new Move { Head = true, Reaction = 4, Dodge = "DodgeHooksRightFunc" } },
		{ 6, new Move { Head = true, Reaction = 3 } },
		{ 7, new Move { Left = true, Reaction = 8 } },
		{ 8, new Move { Left = true, Reaction = 8 } },
		{ 9, new Move { Left = true, Reaction = 8 } },
		{ 10, new Move { Reaction = 1 } },
		{ 11, new Move { Reaction = 1 } },
		{ 12, new Move { Reaction = 1 } },
		{ 30, new Move { Kick = true, Head = true, Leg = true, Special = "SuperJabFunc" } },
		{ 31, new Move { Kick = true, Head = true, Leg = true, Reaction = 6, Special = "SuperHookFunc" } },
		{ 32, new Move { Kick = true, Leg = true, Special = "SuperUppercutFunc" } },
		{ 33, new Move { Kick = true, Leg = true, Left = true, Special = "HardKick1Func" } },
		{ 34, new Move { Kick = true, Leg = true, Special = "HardKick2Func" } },
		{ 35, new Move { Kick = true, Head = true, Leg = true, Reaction = 6, Special = "HardKick3Func" } },
		{ 36, new Move { Kick = true, Leg = true, Special = "SuperMidKickFunc" } },
		{ 37, new Move { Kick = true, Leg = true, Special = "SuperFrontKickFunc" } },
		{ 38, new Move { Kick = true, Head = true, Leg = true, Left = true, Special = "SuperJumpKickFunc" } },
		{ 39, new Move { Kick = true, Head = true, Leg = true, Reaction = 7, Special = "SuperCissorKickFunc" } },
	};

	public const float Reach = 1.5f, ArmTime = 0.15f, ContactTime = 0.25f, PunchLength = 0.5f, KickLength = 0.8f;
	public const float DodgeLength = 0.7f, StepBackLength = 0.6f, StepInterval = 0.4f, RingRadius = 2.5f, ClinchDistance = 0.9f;

	sealed class Side
	{
		public GameObject Me, Other;
		public Animator Anim;
		public Collider Ring, OtherBody;
		public int Code;
		public float ClipTime, DodgeTime, StepBackTime;
		public bool Armed, Touched, AtEdge, InClinch;
	}

	readonly Side[] sides;
	readonly PlayerMovement movement;
	readonly GameObject ringEdge;
	float stepTime;

	public FightAnimation(GameObject player1, GameObject player2, GameObject gameLogic, GameObject ringEdge)
	{
		sides = new[]
		{
			new Side { Me = player1, Other = player2 },
			new Side { Me = player2, Other = player1 },
		};
		foreach (Side side in sides)
		{
			side.Anim = side.Me.GetComponent<Animator>();
			side.Ring = Engine.Find(side.Me.name + "Ring").GetComponent<Collider>();
			side.OtherBody = Engine.Find(side.Other.name + "Body").GetComponent<Collider>();
		}
		movement = gameLogic.GetComponent<PlayerMovement>();
		this.ringEdge = ringEdge;
	}

	public void Update()
	{
		foreach (Side side in sides)
		{
			bool playing = side.Code != 0;
			Clip(side);
			// A clip that ends with no new one after it passes layer 3 through NoAttack for a frame.
			side.Anim.SetState(3, playing && side.Code == 0 && side.Anim.GetInteger("Attack") == 0 ? "NoAttack" : "None");
			Dodge(side);
			Contacts(side);
		}
		Side player1 = sides[0];
		if (player1.Anim.GetBool("BigStepBackward"))
		{
			player1.StepBackTime += Time.deltaTime;
			if (player1.StepBackTime >= StepBackLength)
			{
				player1.StepBackTime = 0;
				player1.Me.SendMessage("BigStepBackward");
			}
		}
		if (movement.Player1MovementBool || movement.Player2MovementBool)
		{
			stepTime += Time.deltaTime;
			if (stepTime >= StepInterval)
			{
				stepTime = 0;
				player1.Me.SendMessage("StepSounds");
			}
		}
	}

	void Clip(Side side)
	{
		int attack = side.Anim.GetInteger("Attack");
		if (attack != side.Code)
		{
			// A new move starts its clip; Attack set back to 0 from outside cuts the clip short.
			side.Code = Moves.ContainsKey(attack) ? attack : 0;
			side.ClipTime = 0;
			side.Armed = side.Touched = false;
			if (side.Code != 0)
			{
				Move start = Moves[side.Code];
				side.Me.SendMessage(start.Kick ? "TotalKickStartedFunc" : "TotalPunchesStartedFunc");
				side.Me.SendMessage("ZReplayAttackFunction", side.Code);
				if (start.Dodge != null) side.Me.SendMessage(start.Dodge);
			}
		}
		if (side.Code == 0) return;
		Move move = Moves[side.Code];
		side.ClipTime += Time.deltaTime * side.Anim.speed;
		if (!side.Armed && side.ClipTime >= ArmTime)
		{
			side.Armed = true;
			side.Me.SendMessage("ResetPassivKO", move.Reaction);
			if (move.Special != null) side.Me.SendMessage(move.Special);
			side.Me.SendMessage((move.Head ? "Head" : "Body") + (move.Leg ? "Leg" : "Punch") + "Func", move.Left ? 1 : 0);
			side.Me.SendMessage("SendAttack", 0.2f);
		}
		if (!side.Touched && side.ClipTime >= ContactTime)
		{
			side.Touched = true;
			GameObject limb = Engine.Find(side.Me.name + (move.Left ? "Left" : "Right") + (move.Leg ? "Leg" : "Hand"));
			GameObject target = Engine.Find(side.Other.name + (move.Head ? "Head" : "Body"));
			// A limb shrunk by the opponent's dodge falls short.
			if (Vector3.Distance(side.Me.transform.position, side.Other.transform.position) <= Reach && limb.transform.localScale.x >= 1)
			{
				limb.SendMessage("OnTriggerEnter", target.GetComponent<Collider>());
			}
		}
		if (side.ClipTime >= (move.Kick ? KickLength : PunchLength))
		{
			side.Code = 0;
			side.Me.SendMessage("CancleAttack");
		}
	}

	void Dodge(Side side)
	{
		string[] flags = { "DodgeBool", "DodgeHookBool", "DodgeRightHookBool" };
		string[] ends = { "CancleDodge", "CancleHooksDodge", "CancleHooksRightDodge" };
		for (int i = 0; i < flags.Length; i++)
		{
			if (!side.Anim.GetBool(flags[i])) continue;
			side.DodgeTime += Time.deltaTime;
			if (side.DodgeTime >= DodgeLength)
			{
				side.DodgeTime = 0;
				side.Me.SendMessage(ends[i]);
			}
			return;
		}
	}

	void Contacts(Side side)
	{
		bool atEdge = side.Me.transform.position.magnitude >= RingRadius;
		if (atEdge) ringEdge.SendMessage(side.AtEdge ? "OnTriggerStay" : "OnTriggerEnter", side.Ring);
		side.AtEdge = atEdge;

		bool inClinch = Vector3.Distance(side.Me.transform.position, side.Other.transform.position) < ClinchDistance;
		if (inClinch && !side.InClinch) side.Me.SendMessage("OnTriggerEnter", side.OtherBody);
		side.InClinch = inClinch;
	}
}
