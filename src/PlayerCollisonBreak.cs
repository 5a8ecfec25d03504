/*
 * Sets the animator's Break flag when the assigned enemy body collider enters this object's
 * trigger.
 */
using UnityEngine;

public class PlayerCollisonBreak : MonoBehaviour {
    public Collider EnemyBodyCollider;

    public Animator PlayerAnim;

    void OnTriggerEnter(Collider other)
    {
        if (EnemyBodyCollider == other)
        {
            PlayerAnim.SetBool("Break", true);
            Debug.Log("BreakCOLLISION!");
        }
    }
}
