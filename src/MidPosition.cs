using UnityEngine;

/// <summary>
/// The point between the fighters; PlayersInTheRing is 2 while both stand in the ring.
/// </summary>
public class MidPosition : MonoBehaviour {

	public int PlayersInTheRing = 2;
}
