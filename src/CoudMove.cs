using UnityEngine;


public class CoudMove : MonoBehaviour {
    RectTransform thisRect;

	// Use this for initialization
	void Start () {

        Set();



    }
    // 初期化
    public void Set()
    {
        // Public so the clouds can be set up before their own Start runs.
        thisRect = GetComponent<RectTransform>();
    }

    // Update is called once per frame
    void Update () {
        // Moves half a unit a frame, so the speed depends on frame rate.
        thisRect.localPosition = new Vector2(thisRect.localPosition.x-0.5f,thisRect.localPosition.y);
        // Wraps from -600 to 600 so the clouds loop across the screen.
        if(thisRect.localPosition.x<-600)
        {
            thisRect.localPosition = new Vector2(600, thisRect.localPosition.y);
        }
	}
}
