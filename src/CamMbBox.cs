/*
 * Slides a background quad in and out for the menu and scrolls its texture while it is shown.
 * MenuIn enables the background camera and tweens the quad to y 0 after a 0.3 second delay, and
 * the scroll starts on completion. MenuOut stops the scroll at once and disables the camera when
 * the quad reaches y 12.
 */
using UnityEngine;

public class CamMbBox : MonoBehaviour {
    public GameObject bgCam;
    public GameObject bgQuad;
    int flagNo;

    public void MenuIn()
    {
        bgCam.SetActive(true);
        iTween.MoveTo(bgQuad, iTween.Hash("y", 0, "islocal", true, "time", 0.2f,"delay",0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "MenuIn_Finish", "oncompletetarget", this.gameObject));
    }
    void MenuIn_Finish()
    {
        flagNo = 1;
    }
    public void MenuOut()
    {
        flagNo = 0;
        iTween.MoveTo(bgQuad, iTween.Hash("y", 12, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "MenuOut_Finish", "oncompletetarget", this.gameObject));
    }
    void MenuOut_Finish()
    {
        bgCam.SetActive(false);
    }

    // Update is called once per frame
    void Update () {
        if(flagNo==1)
        {
            // Repeat keeps the offset between 0 and 1, scrolling the texture diagonally without the
            // value growing.
            float x = Mathf.Repeat(Time.time * -0.3f, 1);
            float y = Mathf.Repeat(Time.time * -0.3f, 1);
            Vector2 offset = new Vector2(x, y);
            // Reading .material gives this renderer its own material instance, so the offset
            // changes only this quad.
            Material mate = bgQuad.GetComponent<Renderer>().material;
            mate.SetTextureOffset("_MainTex", offset);
        }
	
	}
}
