/*
 * Sets up the fight scene once at start, based on the LastScene preference. It activates the arena
 * object for the mode, destroys the other arena objects, and loads a ring texture from Resources
 * into RingMaterial. Scene 10 picks the arena from the Arena preference and also chooses gym or
 * normal crowd sound, while every other scene value keeps the normal sound. The script disables
 * itself when done.
 */
using System;
using UnityEngine;

public class ArenaScript : MonoBehaviour
{
	public GameObject GYMArenaGO;
	public GameObject SmallArenaGO;
	public GameObject MediumArenaGO;
	public GameObject BigArenaGO;
	public GameObject ChallangeRingGO;

	/// <summary>
	/// Its mainTexture is replaced at runtime, which changes every renderer sharing this material.
	/// </summary>
	public Material RingMaterial;
	public Material BloodRingMaterial;

	public GameObject GymSoundGO;
	public GameObject NormalSoundGO;


	public GameObject CoachP1;
	public GameObject CoachP2;


	void Start ()
	{
		// Handled values are 10, 1, 2, 15, 16 and 50; any other value only sets the sound.
		int LastSceneInt = PlayerPrefs.GetInt ("LastScene");


		// Arena 0–3 selects gym, small, medium or big; any other value leaves all four arena
		// objects in place.
		if (LastSceneInt == 10) {
			int ArenaINT = PlayerPrefs.GetInt ("Arena");
			Debug.Log ("Arena INt : " + ArenaINT.ToString ());
			if (ArenaINT == 0) { 
				// GYM
				GYMArenaGO.SetActive (true);
				Destroy (SmallArenaGO);
				Destroy (BigArenaGO);
				Destroy (MediumArenaGO);


				GymSoundGO.SetActive (true);
				Destroy (NormalSoundGO);

				// Integer Range excludes the maximum, so this is 0 or 1, an even pick between two
				// rings.
				int GymRingInt = UnityEngine.Random.Range (0, 2);
				if (GymRingInt == 0) {
					RingMaterial.mainTexture = Resources.Load ("Ring/Ring1") as Texture;
				}
				if (GymRingInt == 1) {
					RingMaterial.mainTexture = Resources.Load ("Ring/Ring5") as Texture;

				}
				



			}

			if (ArenaINT == 1) { 
				//SmallARena
				SmallArenaGO.SetActive (true);
				Destroy (GYMArenaGO);
				Destroy (BigArenaGO);
				Destroy (MediumArenaGO);

				NormalSoundGO.SetActive (true);
				Destroy (GymSoundGO);

				int SmallRingInt = UnityEngine.Random.Range (0, 2);
				if (SmallRingInt == 0) {
					RingMaterial.mainTexture = Resources.Load ("Ring/Ring1") as Texture;
				}
				if (SmallRingInt == 1) {
					RingMaterial.mainTexture = Resources.Load ("Ring/Ring5") as Texture;

				}




			}
			if (ArenaINT == 2) { 
				//MediumArena
				MediumArenaGO.SetActive (true);
				Destroy (GYMArenaGO);
				Destroy (SmallArenaGO);
				Destroy (BigArenaGO);

				NormalSoundGO.SetActive (true);
				Destroy (GymSoundGO);

				RingMaterial.mainTexture = Resources.Load ("Ring/Ring3") as Texture;

			}
			if (ArenaINT == 3) { 
				//BigArena
				BigArenaGO.SetActive (true);
				Destroy (GYMArenaGO);
				Destroy (SmallArenaGO);
				Destroy (MediumArenaGO);

				NormalSoundGO.SetActive (true);
				Destroy (GymSoundGO);

				RingMaterial.mainTexture = Resources.Load ("Ring/Ring4") as Texture;
			}
			// Every mode in this branch removes the challenge ring.
			Destroy (ChallangeRingGO);

		} else {
			// All scenes other than 10 use the normal crowd sound, so the later branches leave the
			// sound objects alone.
			NormalSoundGO.SetActive (true);
			Destroy (GymSoundGO);

		}
				

		if (LastSceneInt == 1) { 
			// Quick fight
			BigArenaGO.SetActive (true);
			Destroy (GYMArenaGO);
			Destroy (SmallArenaGO);
			Destroy (MediumArenaGO);
			Destroy (ChallangeRingGO);

			// Gives 0–3: values 0 and 3 load Ring5 and values 1 and 2 load Ring1, so the two rings
			// are equally likely.
			int QuickFightRingInt = UnityEngine.Random.Range (0, 4);

			if (QuickFightRingInt == 0) {
				RingMaterial.mainTexture = Resources.Load ("Ring/Ring5") as Texture;
			}
			if (QuickFightRingInt == 1) {
				RingMaterial.mainTexture = Resources.Load ("Ring/Ring1") as Texture;

			}
			if (QuickFightRingInt == 2) {
				RingMaterial.mainTexture = Resources.Load ("Ring/Ring1") as Texture;

			}
			if (QuickFightRingInt == 3) {
				RingMaterial.mainTexture = Resources.Load ("Ring/Ring5") as Texture;

			}
		



		
		}

		if (LastSceneInt == 2) { 
			// Tournament
			int TournamentStage = PlayerPrefs.GetInt ("TournamentStage");
			Debug.Log ("TOURNAMENT STAGE: " + TournamentStage.ToString ());
			// Stage 0 or below gets the small arena, stage 1 the medium arena, and stage 2 or
			// above the big one.
			if (TournamentStage <= 0) {
				SmallArenaGO.SetActive (true);
				Destroy (GYMArenaGO);
				Destroy (BigArenaGO);
				Destroy (MediumArenaGO);

				RingMaterial.mainTexture = Resources.Load ("Ring/Ring6") as Texture;

			} 

			if (TournamentStage == 1) {
				MediumArenaGO.SetActive (true);
				Destroy (GYMArenaGO);
				Destroy (BigArenaGO);
				Destroy (SmallArenaGO);
				RingMaterial.mainTexture = Resources.Load ("Ring/Ring1") as Texture;

			} 

			if (TournamentStage >= 2) {
				Destroy (SmallArenaGO);
				BigArenaGO.SetActive (true);
				Destroy (GYMArenaGO);
				Destroy (MediumArenaGO);
				RingMaterial.mainTexture = Resources.Load ("Ring/Ring5") as Texture;

			}
			Destroy (ChallangeRingGO);
		} 

		if (LastSceneInt == 15) { 
			// League
			BigArenaGO.SetActive (true);
				Destroy (SmallArenaGO);
				Destroy (MediumArenaGO);
				Destroy (GYMArenaGO);
				Destroy (ChallangeRingGO);
				 
				// Range(0, 3) yields 0–2, and each value loads a different ring.
				int TournamentChampionRingInt = UnityEngine.Random.Range (0, 3);

				if (TournamentChampionRingInt == 0) {
					RingMaterial.mainTexture = Resources.Load ("Ring/Ring2") as Texture;
				}
				if (TournamentChampionRingInt == 1) {
					RingMaterial.mainTexture = Resources.Load ("Ring/Ring3") as Texture;

				}
				if (TournamentChampionRingInt == 2) {
					RingMaterial.mainTexture = Resources.Load ("Ring/Ring4") as Texture;

				}
				if (TournamentChampionRingInt == 3) {
					RingMaterial.mainTexture = Resources.Load ("Ring/Ring4") as Texture;

				}
		}


		if (LastSceneInt == 16) { 
			// PLayOff Alternativ
			BigArenaGO.SetActive (true);
			Destroy (SmallArenaGO);
			Destroy (MediumArenaGO);
			Destroy (GYMArenaGO);
			Destroy (ChallangeRingGO);

			// PlayOFFStage 0 and 1 share Ring4; a value outside 0–3 keeps the material's current
			// texture.
			if (PlayerPrefs.GetInt ("PlayOFFStage") == 0) {
				RingMaterial.mainTexture = Resources.Load ("Ring/Ring4") as Texture;

			}
			if (PlayerPrefs.GetInt ("PlayOFFStage") == 1) {
				RingMaterial.mainTexture = Resources.Load ("Ring/Ring4") as Texture;

			}
			if (PlayerPrefs.GetInt ("PlayOFFStage") == 2) {
				RingMaterial.mainTexture = Resources.Load ("Ring/Ring5") as Texture;

			}
			if (PlayerPrefs.GetInt ("PlayOFFStage") == 3) {
				RingMaterial.mainTexture = Resources.Load ("Ring/Ring6") as Texture;

			}
	
		}





		 


		// Scene 50 uses only the challenge ring with Ring0 and removes both coach objects.
		if (LastSceneInt == 50) { 
			// Gym PLayer1
			ChallangeRingGO.SetActive (true);
			Destroy (SmallArenaGO);
			Destroy (MediumArenaGO);
			Destroy (BigArenaGO);
			Destroy (GYMArenaGO);
			RingMaterial.mainTexture = Resources.Load ("Ring/Ring0") as Texture;

			Destroy (CoachP1);
			Destroy (CoachP2);

		}
		// The component switches itself off once setup is done.
		this.GetComponent<ArenaScript>().enabled = false;


	}

}
