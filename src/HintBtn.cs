/*
 * A hint button that starts hidden, grows open vertically on MoveIn and shrinks shut on Close;
 * pressing it plays a sound and asks MenuFukidashi to show its hint bubble.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintBtn : MonoBehaviour
{
    public MenuFukidashi mfCs;
    private RectTransform thisRect;
    public MyAudio sound105;

    private void Start()
    {
        thisRect = GetComponent<RectTransform>();
        this.gameObject.SetActive(false);
    }

    public void PushButton()
    {
        sound105.Play();
        mfCs.HintoFukidashiIn();
    }

    public void MoveIn()
    {
        this.gameObject.SetActive(true);
        thisRect.localScale = new Vector3(1f, 0f, 1f);
        iTween.ScaleTo(this.gameObject, iTween.Hash("y", 1, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
    }

    public void Close()
    {
        // Deactivation waits for the shrink: iTween calls CloseEnd on this object once the 0.2 s
        // tween completes.
        iTween.ScaleTo(this.gameObject, iTween.Hash("y", 0, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear,
            "oncomplete", "CloseEnd", "oncompletetarget", this.gameObject));
    }

    public void CloseEnd()
    {
        this.gameObject.SetActive(false);
    }

}
