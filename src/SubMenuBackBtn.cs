/*
 * Back button handler: it clears bokuranoText, stops Bokurano's display and plays a sound. Only in
 * subMode 1 does it pass Stc.soundBgmFlag to the PlayMaker FSM and PlayerPrefs, and it then always
 * starts CamMoveOut.
 */
using UnityEngine;
using UnityEngine.UI;

public class SubMenuBackBtn : MonoBehaviour {
        //backBtn,textInputBtn,twitterBtn

    public BtnSkyView btnSkyViewCs;
    public PlayMakerFSM soundSaveFsm;
    public MyAudio sound108;
    public Text bokuranoText;
    public Bokurano bokuranoCs;

    public void BackButtonPush() {
        bokuranoText.text = string.Empty;
        bokuranoCs.KashiDispStop();
        sound108.Play();
        if (BtnSkyView.subMode == 1) {
            soundSaveFsm.FsmVariables.GetFsmInt("sqSoundBgm").Value = Stc.soundBgmFlag;
            soundSaveFsm.FsmVariables.GetFsmInt("sqPlayKey").Value = 2;
            PlayerPrefs.SetInt("TitleCallSoundKey", Stc.soundBgmFlag);
        }
        btnSkyViewCs.CamMoveOut();
    }
}
