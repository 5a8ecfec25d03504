/*
 * Turns trigger contact at a ring position into random movement commands on the shared
 * PlayerMovement component. On entry, about a third of the time a collider tagged Player gets
 * PlayerForward and one tagged Enemy gets PlayerBackward; otherwise either gets TurnRight. Every
 * call stops the current movement first. While a collider stays inside, a new roll is made every
 * 0.25 s. The forward or backward command is then reissued only while the matching movement flag
 * on PlayerMovement is set.
 */
using UnityEngine;

public class RingPos : MonoBehaviour {

    public int RingPosition;
    public GameObject PlayerMovementGo;
    public bool Player1bool;
    public bool Player2bool;
    public GameObject Player2;
    float timer;

    void OnTriggerEnter(Collider other)
    {
        // The int overload returns 1 to 1999, so 649 of 1999 values, about 32%, choose forward or
        // backward over turning.
        float Rand = Random.Range(1, 2000);

        if (Rand < 650)
        {
            if (other.transform.CompareTag("Player"))
            {
                Player1bool = true;
                PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
                PlayerMovementGo.GetComponent<PlayerMovement>().PlayerForward();
            }
            if (other.transform.CompareTag("Enemy"))
            {
                Player2bool = true;
                PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
                PlayerMovementGo.GetComponent<PlayerMovement>().PlayerBackward();
            }

        }
        else
        {
            if (other.transform.CompareTag("Player"))
            {
                Player1bool = true;
                PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
                PlayerMovementGo.GetComponent<PlayerMovement>().TurnRight();
            }
            if (other.transform.CompareTag("Enemy"))
            {
                Player2bool = true;
                PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
                PlayerMovementGo.GetComponent<PlayerMovement>().TurnRight();

            }
        
        }
        
    }

    void OnTriggerStay(Collider other)
    {
        // One timer serves every collider in the trigger, so two fighters inside at once both
        // advance it, and the 0.25 s interval is shared between them.
        timer += Time.deltaTime;
        if (timer > 0.25f)
        {

            // The int overload gives 1 to 999, so about 75% of rolls take the first branch. In the
            // other 25%, an Enemy inside is only stopped, while a Player is handled as in the
            // first branch.
            float InRing = Random.Range(1, 1000);

            if (InRing < 750)
            {
                if (other.transform.CompareTag("Player"))
                {
                    if (PlayerMovementGo.GetComponent<PlayerMovement>().Player2MovementBool)
                    {
                        PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
                        PlayerMovementGo.GetComponent<PlayerMovement>().PlayerForward();
                    }
                }

                if (other.transform.CompareTag("Enemy"))
                {
                    if (PlayerMovementGo.GetComponent<PlayerMovement>().Player1MovementBool)
                    {
                        PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
                        PlayerMovementGo.GetComponent<PlayerMovement>().PlayerBackward();
                    }
                }
            }
            else
            {
                if (other.transform.CompareTag("Enemy"))
                {
                    PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
                }

                if (other.transform.CompareTag("Player"))
                {
                    if (PlayerMovementGo.GetComponent<PlayerMovement>().Player2MovementBool)
                    {
                        PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
                        PlayerMovementGo.GetComponent<PlayerMovement>().PlayerForward();
                    }
                }
            }
            timer = 0;

        }

    }
}
