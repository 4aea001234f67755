/*
 * Shows a review button that slides in beside its anchored position and opens the store review
 * page for the running platform. MoveIn activates the object, turns its anchor into canvas-centred
 * local coordinates and tweens it into place, while Close only hides it.
 */
using UnityEngine;

public class BtnResultReview : MonoBehaviour
{
    RectTransform thisRect;

    public RectTransform cvRect;
    float scw;
    float sch;

    public MyAudio sound105;

    // Use this for initialization
    void Start()
    {
        thisRect = GetComponent<RectTransform>();
    }
    public void GoToReview()
    {
        sound105.Play();
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            Debug.Log("Unityレビューページ");
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            Application.OpenURL(Stc.url_Review_Android);
        }
        else
        {
            Application.OpenURL(Stc.url_Review_iOS);
        }
    }
    public void MoveIn()
    {
        ReviewActive (true);

        scw = cvRect.sizeDelta.x;
        sch = cvRect.sizeDelta.y;
        // Converts the anchorMax fraction into an offset from the canvas centre: with an 800-wide
        // canvas and anchorMax.x 1, px = 800 - 400 = 400.
        float px = (scw * thisRect.anchorMax.x) - (scw * 0.5f);
        float py = (sch * thisRect.anchorMax.y) - (sch * 0.5f);
        // Starts 300 units left of the tween target (px - 250 versus px + 50), so the button
        // slides right over 0.2 seconds.
        transform.localPosition = new Vector3(px - 250, py - 54, 0);
        iTween.MoveTo(gameObject, iTween.Hash("x", px + 50, "y", py - 54, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));

    }

    public void Close()
    {
        ReviewActive(false);
    }
    public void ReviewActive(bool bl)
    {
        gameObject.SetActive(bl);
    }
}
