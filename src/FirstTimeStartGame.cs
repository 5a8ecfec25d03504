using UnityEngine;

/// <summary>
/// Switched on when the game may start; the scripts only switch it on.
/// </summary>
public class FirstTimeStartGame : MonoBehaviour {
}
