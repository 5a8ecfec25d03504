using UnityEngine;
using System.Collections;

/// <summary>
/// Life and energy of one fighter. Damage comes in as a negative GetLife; the first time life
/// reaches 0 the fighter's KO count is shown.
/// </summary>
public class HealthScript : MonoBehaviour {

	public float life;
	public float StartLife = 100;
	public float energy;
	public float energyRegen = 5;
	/// <summary>
	/// Energy of a rested fighter; moves are gated at 20, 25 and 50 of it.
	/// </summary>
	public float FullEnergy = 100;
	public bool PracticeBool;
	public bool SendKoOnce;

	public GameObject KOBarAll;
	public GameObject KoBar;
	public float KoBarMultiplicator;
	public float KoBarTime = 3.0f;
	public KOText KOCount;

	void Awake ()
	{
		life = StartLife;
		energy = FullEnergy;
		// The bar's full width stands for StartLife.
		KoBarMultiplicator = KoBar.GetComponent<RectTransform>().sizeDelta.x / StartLife;
	}

	void Update ()
	{
		GetEnergy (energyRegen * Time.deltaTime);
		if (KOBarAll.activeSelf)
		{
			RectTransform Bar = KoBar.GetComponent<RectTransform>();
			Bar.sizeDelta = new Vector2 (life * KoBarMultiplicator, Bar.sizeDelta.y);
		}
	}

	/// <summary>
	/// hitType tells where the hit came from (1-4 and 6 head, 5 body or block, 0 a power-up);
	/// life stays within 0..StartLife either way.
	/// </summary>
	public void GetLife (float amount, int hitType)
	{
		life = Mathf.Clamp (life + amount, 0, StartLife);
		if (life <= 0 && !SendKoOnce)
		{
			SendKoOnce = true;
			KOCount.KoCounter = 0;
			KOCount.Timer = 0;
			KOCount.gameObject.SetActive (true);
			Debug.Log (gameObject.name + " KO!");
		}
	}

	public void GetEnergy (float amount)
	{
		energy = Mathf.Clamp (energy + amount, 0, FullEnergy);
	}

	/// <summary>
	/// A body hit drains that fraction of the energy left: -0.3 takes 30 %.
	/// </summary>
	public void StromatchHit (float amount)
	{
		GetEnergy (energy * amount);
	}

	/// <summary>
	/// A special hit staggers the fighter: the KO bar shows his life for KoBarTime seconds.
	/// </summary>
	public void StartKoBar (GameObject Fighter)
	{
		KOBarAll.SetActive (true);
		StartCoroutine (HideKoBar ());
	}

	IEnumerator HideKoBar ()
	{
		yield return new WaitForSeconds (KoBarTime);
		KOBarAll.SetActive (false);
	}
}
