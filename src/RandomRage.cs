/*
 * Gives a fighter a random, timed rage. Every Interval seconds Update rolls against
 * RandomRangePercentage, and a hit boosts damage, energy regeneration and aggression for 10
 * seconds before ReduceDamage writes the baseline values back. AIBool selects the case: if the
 * raging fighter is the AI it speeds up its own attacks, and if it is the player the enemy AI gets
 * changed combo and counter values. RageBoolOnce allows at most one rage until StartAgain clears
 * it; Reset blocks rolling and disables the component.
 */
using UnityEngine;

public class RandomRage : MonoBehaviour 
{

    public float RandomRangePercentage;
    public float Interval;
    public float AddDamageValue;
    public GameObject SoundsGO;

    public float RandomTimer;
    public bool RageBool;
    public GameObject RageImgPlayer;
    public GameObject RageBGImage;
    public float RageTimer;
    public bool RageBoolOnce;
    public float StartEnergyRegen;
    public AudioClip RageSound;
    public GameObject Enemy;
    public bool AIBool;
    
	// Use this for initialization
	void Start () 
    {
        // The baseline regen is cached here because MoreDamage multiplies the current value by 1.5
        // and ReduceDamage restores this cached value instead of dividing.
        StartEnergyRegen = gameObject.GetComponent<HealthScript>().energyRegen;	
		
	}

    public void RageSoundFunc()
    {
        SoundsGO.GetComponent<AudioSource>().clip = RageSound;
        SoundsGO.GetComponent<AudioSource>().Play();
    }

    private void MoreDamage() 
    {
        RageImgPlayer.SetActive(true);
        gameObject.GetComponent<InputScript>().AddRageDamageValue = AddDamageValue;
        gameObject.GetComponent<HealthScript>().energyRegen = gameObject.GetComponent<HealthScript>().energyRegen * 1.5f;
        gameObject.GetComponent<MotionPlayer>().ComeOnSoundFunc();
        gameObject.GetComponent<HealthScript>().GetEnergy(200);
        // Layer 2 of the enemy's animator goes to full weight during rage and drops to 0.6
        // afterwards.
        Enemy.GetComponent<Animator>().SetLayerWeight(2, 1);
        if (!AIBool)
        {
            RageBGImage.SetActive(true);
            RageSoundFunc();
            Enemy.GetComponent<AI>().ComboDoneBool = true;
            Enemy.GetComponent<AI>().ComboDoneTimer = -3;
            Enemy.GetComponent<AI>().CounterAttackChance = 35;
        }
        if (AIBool)
        {
            gameObject.GetComponent<AI>().PunchInterval = gameObject.GetComponent<AI>().PunchInterval / 2;
            gameObject.GetComponent<AI>().CounterAttackChance = gameObject.GetComponent<AI>().CounterAttackChance * 2;
        }
    }

    private void ReduceDamage() 
    {
        RageImgPlayer.SetActive(false);
        if (!AIBool)
        {
            RageBGImage.SetActive(false);
            RageBGImage.GetComponent<Animator>().speed = 1;
            Enemy.GetComponent<AI>().CounterAttackChance = Enemy.GetComponent<AI>().StartCounterAttackChance;
        }
        RageImgPlayer.GetComponent<Animator>().speed = 0.6f;
        gameObject.GetComponent<InputScript>().AddRageDamageValue = 1;
        gameObject.GetComponent<HealthScript>().energyRegen = StartEnergyRegen;
        Enemy.GetComponent<Animator>().SetLayerWeight(2, 0.6f);
        if (AIBool)
        {
            gameObject.GetComponent<AI>().PunchInterval = gameObject.GetComponent<AI>().StartPunchInterval;
            gameObject.GetComponent<AI>().CounterAttackChance = gameObject.GetComponent<AI>().StartCounterAttackChance;
        }    
    }

    public void Reset() 
    {
        RageBool = false;
        RageTimer = 0;
        RandomTimer = 0;
        RageBoolOnce = true;
        // ReduceDamage runs even when no rage is active; it only writes baseline values back.
        ReduceDamage();
        gameObject.GetComponent<RandomRage>().enabled = false;
    }

    public void StartAgain()
    {
        RageBool = false;
        RageTimer = 0;
        RandomTimer = 0;
        RageBoolOnce = false;
        gameObject.GetComponent<RandomRage>().enabled = true;
    }

	// Update is called once per frame
	void Update () 
    {
        if (!RageBoolOnce)
        {
            RandomTimer += Time.deltaTime;
            if (RandomTimer > Interval)
            {
                // The int overload returns 1000 to 99999, so WhichOne spans 1.0 to 99.999. With
                // RandomRangePercentage at 20, 19000 of 99000 values hit, which is about 19% per
                // roll.
                float WhichOne = Random.Range(1000, 100000);
                WhichOne = WhichOne / 1000;

                if (WhichOne < RandomRangePercentage)
                {
                    MoreDamage();
                    RageBool = true;
                    RageBoolOnce = true;
                }
                RandomTimer = 0;
            }
        }

        if (RageBool)
        {
            RageTimer += Time.deltaTime;
            // Animation speeds ramp with the elapsed rage time: at 10 seconds the background runs
            // at about 2.96 and the player image at about 1.51.
            if (!AIBool) RageBGImage.GetComponent<Animator>().speed = 1 + (RageTimer / 5.1f);
            RageImgPlayer.GetComponent<Animator>().speed = 0.6f + (RageTimer / 11);

            if (RageTimer > 10)
            {
                ReduceDamage();
                RageBool = false;
                RageTimer = 0;
            }
        }
	}
}
