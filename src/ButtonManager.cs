/*
 * Handles presses for the title and menu buttons. At start each instance finds the canvas manager
 * and the speech-bubble script, and five title buttons hide themselves by object name. Its
 * handlers play a sound and route to the camera, menu or zukanCanvasCs views. The Go handler
 * either fades the current BGM and starts play, or plays an error sound, shows a bubble and shakes
 * the button while touches are blocked.
 */
using UnityEngine;

public class ButtonManager : MonoBehaviour
{
    public GameObject canvas;
    CanvasManeger cvMana;
    RectTransform cvRect;
    RectTransform rectTrs;
    MenuFukidashi mfCs;

    public GameObject noTouchPanel;

    // 各ボタン専用
    public BtnSkyView btnSkyViewCs;
    public ZukanCanvas zukanCanvasCs;

    // Use this for initialization
    void Start()
    {
        cvMana = canvas.GetComponent<CanvasManeger>();
        rectTrs = GetComponent<RectTransform>();
        cvRect = canvas.GetComponent<RectTransform>();
        // Found by hierarchy path; GameObject.Find returns null if the object is missing, and this
        // line then throws.
        mfCs = GameObject.Find("TitleCanvas/MenuFukidashi").GetComponent<MenuFukidashi>();
        string myName = this.gameObject.name;
        if (myName == "BtnTitleStart" ||
            myName == "BtnTitleHelp" ||
            myName == "BtnTitleSetting" ||
            myName == "BtnTitleZukan" ||
            myName == "BtnTitleRanking")
        {
            gameObject.SetActive(false); // 開始前はボタンを非アクティブにしておく
        }
    }
    public MyAudio sound108, sound114, sound200, sound201, sound202, sound105;
    public void funcBtnTitleStart()
    {
        CamMainBox.flagNo = 0;
        cvMana.MenuIn();

        // Clears the debug string that the Help, Setting and Ranking handlers append 1, 2 and 3
        // to.
        Stc.testDebugStr = string.Empty;
        Stc.PlusButton.Hide();//プラスボタンラージバナー削除
    }

    public void funcBtnTitleHelp(int value)
    {
        sound105.Play();
        btnSkyViewCs.CamMoveIn(value);
        Stc.testDebugStr += "1";

        Debug.Log("動画デバッグ:" + Stc.testDebugStr);
    }
    public void funcBtnTitleSetting(int value)
    {
        sound105.Play();
        btnSkyViewCs.CamMoveIn(value);
        Stc.testDebugStr += "2";
        Debug.Log("動画デバッグ:" + Stc.testDebugStr);
    }
    //Ranking
    public void funcBtnTitleRanking(int value)
    {
        sound105.Play();
        btnSkyViewCs.CamMoveIn(value);
        Stc.testDebugStr += "3";
        Debug.Log("動画デバッグ:"+Stc.testDebugStr);
    }
    // Zukan
    public void funcBtnTitleZukan()
    {
        sound105.Play();
        zukanCanvasCs.MoveIn();

        Stc.PlusButton.Hide();//プラスボタンラージバナー削除
    }

    public void funcBtnMenuBack()
    {
        sound108.Play();
        CamMainBox.flagNo = 2;
        mfCs.FukidashiOut();
        cvMana.MenuOut();
    }
    public void funcBtnMenuGo()
    {
        // Only checkNo 0 lets play start; any other value is passed to FukidashiIn and triggers
        // the shake.
        if (InputFieldManager.checkNo == 0)
        {
            // Each BGM flag has its own track; flag 2 fades the volume where flags 1 and 3 use
            // FadeStop.
            if (Stc.soundBgmFlag == 1)
            {
                sound200.FadeStop(0, 0.4f);
            }
            else if (Stc.soundBgmFlag == 2)
            {
                sound201.FadeVolume(0, 0f, 0.4f);
            }
            else if (Stc.soundBgmFlag == 3)
            {
                sound202.FadeStop(0, 0.4f);
            }
            GoInKocho.rotNo = 1;
            mfCs.FukidashiOut();
            cvMana.GoIn();
        }
        else
        {
            sound114.Play();
            mfCs.FukidashiIn(InputFieldManager.checkNo);
            GoButtonErrorAnime();
        }
    }

    float scw;
    float sch;
    /// <summary>
    /// Tweens the button to an offset from its anchor point in canvas-centred local coordinates.
    /// For example, with a 600-high canvas and anchorMax.y 0, py = -300, so Move(0, -200, 0) tweens
    /// y to -500.
    /// </summary>
    public void Move(float x,float y,float z)
    {

        scw = cvRect.sizeDelta.x;
        sch = cvRect.sizeDelta.y;
        float px = (scw * rectTrs.anchorMax.x) - (scw * 0.5f);
        float py = (sch * rectTrs.anchorMax.y) - (sch * 0.5f);
        iTween.MoveTo(gameObject, iTween.Hash("x", px + x, "y", py + y, "z", 0, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.linear));
    }


    //ゴーボタンエラー
    void GoButtonErrorAnime()
    {
        // The no-touch panel blocks further presses until the shake's oncomplete callback removes
        // it.
        noTouchPanel.SetActive(true);
        iTween.ShakePosition(gameObject, iTween.Hash("x", -10, "time", 0.2f, "oncomplete", "GoButtonErrorAnimeEnd", "oncompletetarget", this.gameObject));
    }
    void GoButtonErrorAnimeEnd()
    {
        noTouchPanel.SetActive(false);
    }
}
