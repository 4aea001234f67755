using UnityEngine;

/// <summary>
/// Menu principal after Go: ButtonManager.funcBtnMenuGo sets rotNo to 1, he turns round, then the
/// white fade starts whose end (event 1) starts PlaySet100Data.
/// </summary>
public class GoInKocho : MonoBehaviour {

    public static int rotNo = 0;
    public PanelCon pcon;
    private float tm = 0.4f;
    private float fadeTime = 0.5f;

    void Update () {
        if (rotNo == 1) {
            // Cleared at once so the turn starts only once per Go.
            rotNo = 0;
            iTween.RotateTo(gameObject, iTween.Hash("y", 180, "islocal", true, "time", tm, "easetype", iTween.EaseType.linear,
                                                    "oncomplete", "RotEnd", "oncompletetarget", gameObject));
        }
    }

    void RotEnd () {
        pcon.FadeWhiteIn(1, 1, 1, 0, 1, fadeTime, 0, true, 1);
        // Turned back while the screen is white, so the next Go starts from the same pose.
        Invoke("RotReset", fadeTime);
    }

    void RotReset () {
        transform.localEulerAngles = Vector3.zero;
    }
}
