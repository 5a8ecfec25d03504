using UnityEngine;

/// <summary>
/// The fighter's touch control; the scripts only switch it off and on.
/// </summary>
public class TouchScript : MonoBehaviour {
}
