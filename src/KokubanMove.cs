/*
 * Slides a panel from y 800 down to 330 in 0.2 s on MoveIn and back up to 800 on MoveOut; MoveIn
 * always restarts from 800.
 */
using UnityEngine;

public class KokubanMove : MonoBehaviour
{
    private RectTransform thisRect;

    private void Start()
    {
        thisRect = GetComponent<RectTransform>();
    }

    public void MoveIn()
    {
        thisRect.localPosition = new Vector3(0f, 800f, 0f);
        iTween.MoveTo(this.gameObject, iTween.Hash("y", 330, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
    }

    public void MoveOut()
    {
        iTween.MoveTo(this.gameObject, iTween.Hash("y", 800, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
    }
}
