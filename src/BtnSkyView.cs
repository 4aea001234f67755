using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the title screen's sub-panels. CamMoveIn tweens the camera rig (camBox, pivot, mainCam) to
/// a fixed top-down pose, then after the same 0.4 seconds opens and scales up the panel chosen by
/// the mode index. CamMoveOut reverses this using the rotations saved on entry. It works with
/// CamMainBox through its static flagNo, stopping the title rotation on entry and resuming it when
/// the return tween completes. Mode 1 refreshes the sound buttons, and mode 2 fills the three-row
/// ranking, which is kept in Stc and a PlayMaker FSM and can be cleared here.
/// </summary>
public class BtnSkyView : MonoBehaviour {

 public GameObject camBox;
    public GameObject pivot;
    public GameObject mainCam;

    Vector3 boxRotV3;
    Vector3 camRotV3;

    float tm = 0.4f;
    float tm2 = 0.1f;

    public GameObject tCanvas;
    public GameObject backBtn;
    public GameObject cloudBoxObj;


    /// <summary>
    /// Static, so every instance shares it; it is also the index into panelAry, so only 0 to 2 are
    /// usable.
    /// </summary>
    public static int subMode = 0;
    /*
     * 01Help
     * 02設定
     * 03ランキング
     */
    public GameObject[] panelAry= new GameObject[3];

    [System.NonSerialized]
    public static int[] setoAry = new int[600];

    RectTransform panelRect;

    public Sprite spr1;
    public Sprite spr2;

    /// <summary>
    /// One image per sound button, indices 0 to 3; SoundBtnImageChenge gives spr1 to the selected
    /// one and spr2 to the rest.
    /// </summary>
    public UnityEngine.UI.Image[] soudBtnImageAry=new UnityEngine.UI.Image[4];

    public Text[] rtAryA = new Text[3];
    public Text[] rtAryB = new Text[3];
    public Text[] rtAryC = new Text[3];

    public void CamMoveIn(int mode)
    {
        CamMainBox.flagNo = 0; // フラッグ0に変更してタイトルカメラのCamMainBoxを止める

        tCanvas.SetActive(false);

        subMode = mode;
        // Cached because CamMoveInEnd later resets the panel's scale through it.
        panelRect = panelAry[subMode].GetComponent<RectTransform>();

        // Saved before the tweens start so that CamMoveOut can rotate camBox and mainCam back to
        // these angles.
        boxRotV3 = camBox.transform.eulerAngles;
        camRotV3 = mainCam.transform.localEulerAngles;

        iTween.MoveTo(camBox, iTween.Hash("x", -9.1f, "y", 0.15f, "z", 16.43f, "islocal", false, "time", tm, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(camBox, iTween.Hash("x", 0, "y", 0, "z", 0, "islocal", false, "time", tm, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(pivot, iTween.Hash("x", 1.1f, "y", 58, "z", -20, "islocal", true, "time", tm, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(pivot, iTween.Hash("x", 90, "y", 0, "z", 0, "islocal", true, "time", tm, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(mainCam, iTween.Hash("x", 0, "y", 0, "z", 0, "islocal", true, "time", tm, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(mainCam, iTween.Hash("x", 0, "y", 0, "z", 0, "islocal", true, "time", tm, "easetype", iTween.EaseType.linear));
        // Uses the same duration tm as the tweens, so the panel opens as the camera arrives.
        Invoke("CamMoveInEnd", tm);
    }
    void CamMoveInEnd()
    {
        if(subMode==1)
        {
            // Maps the stored BGM flag to a button index: flags 1 to 3 become 0 to 2, and 9 passes
            // unchanged so that SoundBtnImageChenge turns it into 3.
            int btnNo = Stc.soundBgmFlag;
            if (btnNo == 9) { } else { btnNo--; }
            SoundBtnImageChenge(btnNo);
        }
        else if (subMode == 2)
        {
            RankingInsert();
        }
        panelAry[subMode].SetActive(true);
        // X and Y scale start at zero so that the ScaleTo grows the panel to full size over tm2.
        panelRect.localScale = new Vector3(0,0,1);
        iTween.ScaleTo(panelAry[subMode], iTween.Hash("x", 1, "y", 1, "islocal", true, "time", tm2, "easetype", iTween.EaseType.linear, "oncomplete", "CamMoveInEndEnd", "oncompletetarget", this.gameObject));
    }
    void CamMoveInEndEnd()
    {
        backBtn.SetActive(true);
        cloudBoxObj.SetActive(true);
        // The delete button appears only after the panel has finished scaling, and only if
        // RankingInsert found a first-place entry. The flag is cleared so the button is shown once
        // for each RankingInsert.
        if(subMode==2 && deleteBtnFlag)
        {
            deleteBtnFlag = false;
            deleteBtnObj.SetActive(true);
        }
    }

    public void CamMoveOut()
    {
        backBtn.SetActive(false);
        cloudBoxObj.SetActive(false);
        panelAry[subMode].SetActive(false);
        iTween.MoveTo(camBox, iTween.Hash("x", -9.1f, "y", 0.64f, "z", 16.43f, "islocal", false, "time", tm, "easetype", iTween.EaseType.linear));
        // Only this tween carries the oncomplete callback that resumes CamMainBox's title
        // rotation; all six tweens share the duration tm.
        iTween.RotateTo(camBox, iTween.Hash("x", boxRotV3.x, "y", boxRotV3.y, "z", boxRotV3.z, "islocal", false, "time", tm, "easetype", iTween.EaseType.linear, "oncomplete", "CamMoveOut_iTweenEnd", "oncompletetarget", this.gameObject));
        iTween.MoveTo(pivot, iTween.Hash("x", 0, "y", 6, "z", -6, "islocal", true, "time", tm, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(pivot, iTween.Hash("x", 0, "y", 0, "z", 0, "islocal", true, "time", tm, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(mainCam, iTween.Hash("x", 0, "y", 0, "z", -8, "islocal", true, "time", tm, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(mainCam, iTween.Hash("x", camRotV3.x, "y", camRotV3.y, "z", camRotV3.z, "islocal", true, "time", tm, "easetype", iTween.EaseType.linear));
        // The extra 0.1 seconds brings the title canvas back just after the camera tweens end.
        Invoke("CamMoveOutEnd", tm + 0.1f);
    }

    // アニメーションが終了したらフラグを変更して、カメラを本来の位置に戻す
    void CamMoveOut_iTweenEnd()
    {
        // Value 2 makes CamMainBox turn its box every frame and keep the camera looking at the
        // title pivot.
        CamMainBox.flagNo = 2;
    }
    void CamMoveOutEnd()
    {
        tCanvas.SetActive(true);
    }
    public void SoundBtnImageChenge(int value)
    {
        int mode = value;
        // Value 9 selects the fourth button and other values are used directly as the index, so a
        // value outside 0 to 3 highlights nothing.
        if (value == 9)
        {
            mode = 3;
        }
        for (int i = 0; i < 4; i++)
        {
            if (mode == i) { soudBtnImageAry[i].sprite = spr1; }
            else { soudBtnImageAry[i].sprite = spr2; }
        }
    }
    public void RankingInsert()
    {
        rtAryA[0].text = Stc.scoAryA[0];
        rtAryB[0].text = Stc.scoAryB[0].ToString();
        rtAryC[0].text = Stc.scoAryC[0].ToString();
        rtAryA[1].text = Stc.scoAryA[1];
        rtAryB[1].text = Stc.scoAryB[1].ToString();
        rtAryC[1].text = Stc.scoAryC[1].ToString();
        rtAryA[2].text = Stc.scoAryA[2];
        rtAryB[2].text = Stc.scoAryB[2].ToString();
        rtAryC[2].text = Stc.scoAryC[2].ToString();
        // A "-" name in first place marks an empty ranking, so no delete button is offered.
        if (Stc.scoAryA[0] != "-")
        {
            deleteBtnFlag = true;
        }
    }

    bool deleteBtnFlag=false;

    public GameObject deleteBtnObj;
    public GameObject deletePanelObj;
    public PlayMakerFSM DeleteRankingFsm;

    public void RankingDeleteIn()
    {
        deleteBtnObj.SetActive(false);
        backBtn.SetActive(false);
        deletePanelObj.SetActive(true);
    }
    /// <summary>
    /// Clears all three ranking rows in the UI, in Stc and in the FSM, and resets the current high
    /// score; the back button returns while the delete button stays hidden.
    /// </summary>
    public void RankingDeleteGoYes()
    {
        rtAryA[0].text = "-";
        rtAryB[0].text = "0";
        rtAryC[0].text = "0";
        rtAryA[1].text = "-";
        rtAryB[1].text = "0";
        rtAryC[1].text = "0";
        rtAryA[2].text = "-";
        rtAryB[2].text = "0";
        rtAryC[2].text = "0";
        Stc.scoAryA[0] = "-";
        Stc.scoAryB[0] = 0;
        Stc.scoAryC[0] = 0;
        Stc.scoAryA[1] = "-";
        Stc.scoAryB[1] = 0;
        Stc.scoAryC[1] = 0;
        Stc.scoAryA[2] = "-";
        Stc.scoAryB[2] = 0;
        Stc.scoAryC[2] = 0;
        // Writing the same blank values into the FSM variables keeps its copy of the ranking in
        // step with Stc.
        DeleteRankingFsm.FsmVariables.GetFsmString("sqScore1Name").Value = "-";
        DeleteRankingFsm.FsmVariables.GetFsmInt("sqScore1Seizon").Value = 0;
        DeleteRankingFsm.FsmVariables.GetFsmInt("sqScore1Total").Value = 0;
        DeleteRankingFsm.FsmVariables.GetFsmString("sqScore2Name").Value = "-";
        DeleteRankingFsm.FsmVariables.GetFsmInt("sqScore2Seizon").Value = 0;
        DeleteRankingFsm.FsmVariables.GetFsmInt("sqScore2Total").Value = 0;
        DeleteRankingFsm.FsmVariables.GetFsmString("sqScore3Name").Value = "-";
        DeleteRankingFsm.FsmVariables.GetFsmInt("sqScore3Seizon").Value = 0;
        DeleteRankingFsm.FsmVariables.GetFsmInt("sqScore3Total").Value = 0;
        Stc.nowHighScore = 0;
        DeleteRankingFsm.FsmVariables.GetFsmInt("sqPlayKey").Value = 2; // ランキングセーブできませんの処理
        backBtn.SetActive(true);
        deletePanelObj.SetActive(false);
    }
    public void RankingDeleteGoNo()
    {
        // Cancelling restores the delete and back buttons that RankingDeleteIn hid, then closes
        // the confirmation panel.
        deleteBtnObj.SetActive(true);
        backBtn.SetActive(true);
        deletePanelObj.SetActive(false);
    }
}
