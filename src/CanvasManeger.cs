/*
 * Switches between the title screen and the menu. Start caches each button's movement script.
 * MenuIn blocks touches for 0.4 seconds, lowers the current BGM, starts the menu camera and
 * background, slides the title buttons down and the menu items in, and shows an ad. MenuOut
 * reverses this and calls GoIn, which is also called on its own when play starts. Invoke calls
 * bring back the count text, title logo and plus button once the tweens have had time to run.
 */
using UnityEngine;

public class CanvasManeger : MonoBehaviour
{

    public ADNW_Manager adnwManaCs;

    public GameObject btnTitleStart;
    ButtonManager btn100cs;
    public GameObject btnTitleHelp;
    ButtonManager btn101cs;
    public GameObject btnTitleSetting;
    ButtonManager btn102cs;
    public GameObject btnTitleZukan;
    ButtonManager btn103cs;
    public GameObject btnTitleRanking;
    ButtonManager btn104cs;

    public GameObject tortelioColectionBtn;

    public GameObject btnMenuBack;
    ButtonManager btn200cs;
    public GameObject btnMenuGo;
    ButtonManager btn201cs;
    public GameObject btnMenuSubRetry;
    ObjMove btn202cs;
    public GameObject btnMenuSubClear;
    ObjMove btn203cs;

    public GameObject menuKochoCamBox;
    CamMenuBox mkCamBox;

    public GameObject MenuBgCameraBox;
    CamMbBox cmbBox;

    public GameObject iptField;
    InputFieldManager iptFiledMana;

    public GameObject imgMenuTitle;
    ObjMove imtObjMoveCs;
    public GameObject btnMenuGobiA;
    ObjMove bmgaMoveCs;

    public GameObject NoTouchPanelObj;

    public UnityEngine.UI.InputField inputText;


    public GameObject setoKazuTextObj;
    UnityEngine.UI.Text sktTex;

    public GameObject ffBtnObj;

    public HintBtn hintBtnCs; // メニューボタンに依存する遅延防止の為、ヒントボタンスクリプトを取得しておく

    public GameObject titleLogo;
    public GameObject gameBtnObj;

    public MyAudio sound105,sound200,sound201,sound202;

    // Use this for initialization
    void Start()
    {
        btn100cs = btnTitleStart.GetComponent<ButtonManager>();
        btn101cs = btnTitleHelp.GetComponent<ButtonManager>();
        btn102cs = btnTitleSetting.GetComponent<ButtonManager>();
        btn103cs = btnTitleZukan.GetComponent<ButtonManager>();
        btn104cs = btnTitleRanking.GetComponent<ButtonManager>();
        btn200cs = btnMenuBack.GetComponent<ButtonManager>();
        btn201cs = btnMenuGo.GetComponent<ButtonManager>();
        btn202cs = btnMenuSubRetry.GetComponent<ObjMove>();
        btn203cs = btnMenuSubClear.GetComponent<ObjMove>();
        imtObjMoveCs = imgMenuTitle.GetComponent<ObjMove>();
        bmgaMoveCs = btnMenuGobiA.GetComponent<ObjMove>();
        iptFiledMana = iptField.GetComponent<InputFieldManager>();
        mkCamBox = menuKochoCamBox.GetComponent<CamMenuBox>();
        cmbBox = MenuBgCameraBox.GetComponent<CamMbBox>();
        sktTex = setoKazuTextObj.GetComponent<UnityEngine.UI.Text>();
    }

    public void NoTouchIn()
    {
        NoTouchPanelObj.SetActive(true);
    }
    public void NoTouchOut()
    {
        NoTouchPanelObj.SetActive(false);
    }

    void SetoKazuTextDisp()
    {
        // Nothing is shown until Stc.zogenFirstFlag is set; the text is built from Stc.setoTotal.
        if (Stc.zogenFirstFlag == false) { return; }
        sktTex.text = "生徒数: " + Stc.setoTotal.ToString() + "人";
        setoKazuTextObj.SetActive(true);
    }

    public void MenuIn()
    {
        NoTouchIn();
        // Touches stay blocked for 0.4 seconds while the tweens run, and the count text appears at
        // the same moment.
        Invoke("NoTouchOut",0.4f);
        Invoke("SetoKazuTextDisp", 0.4f);

        Stc.titleFfFlag = false;

        CamMainBox.rotTitleSpeed = -50; // カメラの回転速度を元に戻す

        ffBtnObj.SetActive(false);
        // The hint button moves in only when Stc.onePlayFlag is set, matching its close in GoIn.
        if (Stc.onePlayFlag)
        {
            hintBtnCs.MoveIn();
        }

       sound105.Play();

        // Only the track for the current BGM flag is faded; flag 2 passes 0.1 where the others
        // pass 0.2.
        if (Stc.soundBgmFlag == 1)
        {
            sound200.FadeVolume(0, 0.2f, 2);
        }
        else if (Stc.soundBgmFlag == 2)
        {
            sound201.FadeVolume(0, 0.1f, 2);
        }
        else if (Stc.soundBgmFlag == 3)
        {
             sound202.FadeVolume(0, 0.2f, 2);
        }
        mkCamBox.MenuIn();
        cmbBox.MenuIn();

        titleLogo.SetActive(false);
        gameBtnObj.SetActive(false);
        tortelioColectionBtn.SetActive(false);
        // Offsets are relative to each button's anchor point (see ButtonManager.Move), so -200
        // slides the title buttons below their anchors.
        btn100cs.Move(0, -200, 0);
        btn101cs.Move(0, -200, 0);
        btn102cs.Move(0, -200, 0);
        btn103cs.Move(0, -200, 0);
        btn104cs.Move(0, -200, 0);
        btn200cs.Move(-50, 54, 0);
        btn201cs.Move(-100, 240, 0);
        iptFiledMana.Move(0, 0, 0, 1); // movenum1
        imtObjMoveCs.Move(-180, 70, 0);
        bmgaMoveCs.Move(217, -80, 0);
        //Rリトライ
        if (Stc.lastText != string.Empty) // 空文字列じゃなかったら
        {
            // The retry button slides in only when Stc.lastText is non-empty, and btn203cs only
            // when the input field holds text; otherwise they stay where GoIn left them.
            btn202cs.Move(60, -150, 0);
        }
        //Rを返す
        if (inputText.text.Length > 0)
        {
            btn203cs.Move(230, -150, 0);
        }


        // 広告表示
        adnwManaCs.ShowCustomSizeAdCall(0);
    }

    public void MenuOut()
    {
        mkCamBox.MenuOut();
        cmbBox.MenuOut();
        // titleFfFlag is set back to true here after MenuIn cleared it.
        Stc.titleFfFlag = true;

        ffBtnObj.SetActive(true);

        // The title logo returns after 0.3 seconds and the plus button after 0.2.
        Invoke("TitleDisp", 0.3f);
        btn100cs.Move(0, 200, 0);
        btn101cs.Move(-155, 60, 0);
        btn102cs.Move(-55, 60, 0);
        btn103cs.Move(45, 60, 0);
        btn104cs.Move(145, 60, 0);

        if (Stc.soundBgmFlag == 1)
        {
            sound200.FadeVolume(1, 1, 2);
        }
        else if (Stc.soundBgmFlag == 2)
        {
            sound201.FadeVolume(1, 1, 2);
        }
        else if (Stc.soundBgmFlag == 3)
        {
           sound202.FadeVolume(1, 1, 2);
        }
        Invoke("PlusButtonDisp",0.2f);


        // GoIn completes the exit: it slides the menu items away, closes the hint button, blocks
        // touches briefly and hides the ad.
        GoIn();
    }

    /// <summary>
    /// Called from MenuOut and from ButtonManager's Go handler. It moves only the menu parts and
    /// leaves the title buttons where they are.
    /// </summary>
    public void GoIn()
    {
        if (Stc.onePlayFlag)
        {
            hintBtnCs.Close();
        }
        setoKazuTextObj.SetActive(false);

        btn200cs.Move(100, 54, 0);
        btn201cs.Move(-600, 240, 0);
        btn202cs.Move(60, 100, 0);
        btn203cs.Move(230, 100, 0);
        iptFiledMana.Move(800, 0, 0, 0);
        imtObjMoveCs.Move(-600, 70, 0);
        bmgaMoveCs.Move(1000, -80, 0);
        NoTouchIn();
        Invoke("NoTouchOut", 0.4f);
        // 広告非表示
        adnwManaCs.HideCustomSizeAdCall(0);
    }

    void TitleDisp()
    {
        titleLogo.SetActive(true);

        // The game button appears only on Android with Stc.adfuriFlag set, matching BtnTitleGame's
        // own platform check at start.
        if (Application.platform.ToString() == "Android" && Stc.adfuriFlag)
        {
            gameBtnObj.SetActive(true);
        }
        // Both static conditions on TORTELIO_Manager must hold for the button to show.
        if (TORTELIO_Manager.tortelioMode == 1 && TORTELIO_Manager.tortelioFlag)
        {
            // ブランドボタン出現
            tortelioColectionBtn.SetActive(true);
        }
    }
    void PlusButtonDisp()
    {
        // Invoked after a delay from MenuOut; ButtonManager's start and zukan handlers hide the
        // plus button again.
        Stc.PlusButton.Show();
    }
}
