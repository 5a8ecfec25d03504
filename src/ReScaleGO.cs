/*
 * Scales each listed object once by the 16:9 ratio divided by the camera's aspect, so wider
 * screens shrink them: a 2340x1080 view gives about 0.82 and a 1920x1080 view gives 1.0.
 */
using UnityEngine;

public class ReScaleGO : MonoBehaviour {

    public GameObject[] RescaleGOS;

	void Start () 
    {

        var baseSize = new Vector2(1280f,720f);

        var currentScreenRatio = (float)Camera.main.pixelWidth/ (float)Camera.main.pixelHeight;
        var nativeScreenRatio = baseSize.x / baseSize.y;
        currentScreenRatio = nativeScreenRatio / currentScreenRatio;

        for (int i = 0; i < RescaleGOS.Length; i++)
        {
            RescaleGOS[i].transform.localScale = RescaleGOS[i].transform.localScale * currentScreenRatio;
        }
    }
	
	void Update () 
    {
	}
}
