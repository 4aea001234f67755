/*
 * Hides this panel at start, then drops it in with a bounce on MoveIn and hides it on Close.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScore : MonoBehaviour
{
    private RectTransform thisRect;

    private void Start()
    {
        thisRect = GetComponent<RectTransform>();

        this.gameObject.SetActive(false);
    }

    public void MoveIn()
    {
        this.gameObject.SetActive(true);
        // Resetting to y 150 first makes each MoveIn replay the bounce down to y 112.
        thisRect.localPosition = new Vector3(-45f, 150f, 0f);
        iTween.MoveTo(this.gameObject, iTween.Hash("y", 112, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }
}
