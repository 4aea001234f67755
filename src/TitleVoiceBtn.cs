/*
 * Replays a voice clip on every press. Unless a shake is already running, it shakes the title logo
 * for 0.4 s, shows debugObj only when Stc.testDebugStr equals a fixed string, and then clears that
 * string.
 */
using UnityEngine;

public class TitleVoiceBtn : MonoBehaviour {
    //titleBtn036

    public MyAudio sound128;
    public GameObject titleLogo;
    public GameObject debugObj;
    bool shakeFlag = false;

    public void PushBtnVoice() {
        sound128.Stop();
        sound128.Play();
        if(shakeFlag){ return; }
        shakeFlag = true;
        iTween.ShakePosition(titleLogo,iTween.Hash("x" , 4, "y" , 4, "time" , 0.4f, "oncomplete", "ShakeEnd","oncompletetarget", this.gameObject));
        if(Stc.testDebugStr == "123123132132132"){ debugObj.SetActive(true); }
        else{ debugObj.SetActive(false); }

        Stc.testDebugStr = string.Empty;
    }

    void ShakeEnd(){ shakeFlag = false; }
}
