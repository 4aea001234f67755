/*
 * Buttons for the collection screen. The back button closes the screen through ZukanCanvas and
 * then requests an ad. Select buttons forward a mode number from 0 to 3 to ZukanButtons, which
 * closes the view open for the current Stc.zukanModeKey and moves in the view for the new mode,
 * replaying the title around the switch. ZukanButtons also runs a looping scale pulse on one of
 * its four button objects. AnimeStart has to have run at least once before a selection, because
 * stopping the pulse resets the scale of the button it last targeted.
 */
using UnityEngine;

public class ZukanBackBtn : MonoBehaviour
{
    public ZukanCanvas zukanCanvasCs;
    public MyAudio sound108;
    public ADNW_Manager adnwManaCs;


    public void PushBackButton()
    {
        this.sound108.Play();
        this.zukanCanvasCs.MoveOut();
        // Called straight after MoveOut starts its fade, so the ad call runs while the fade is
        // still in progress.
        adnwManaCs.ADNW_Adfuri_ShowIntersAd(0);
    }
}


public class ZukanBtnSlect : MonoBehaviour
{

    public ZukanButtons zukanButtonsCs;

    public void PushSelect(int value)
    {
        zukanButtonsCs.PushSelectButtons(value);
    }
}
public class ZukanButtons : MonoBehaviour
{


    public ZukanRanks zukanRanksCs;
    public ZukanSeizon zukanSeizonCs;
    public ZukanRareScrollView zukanRareSvCs;

    private GameObject targetObj;
    private RectTransform targetRect;

    public ZukanTitle zukanTitleCs;
    public GameObject noTouchBtn;
    public MyAudio snd105Cs;

    public GameObject[] btnObjAry = new GameObject[4];


    /// <summary>
    /// The click sound plays even when the pressed mode is already open; in that case nothing else
    /// happens. Stc.zukanModeKey is compared here but not updated.
    /// </summary>
    public void PushSelectButtons(int value)
    {
        this.snd105Cs.Play();
        if (Stc.zukanModeKey == value)
        {
            return;
        }

        this.noTouchBtn.SetActive(true);
        // Stops every iTween on this object and resets the last pulsed button to scale 1,
        // whichever button is pressed. targetRect is set only by AnimeStart.
        AnimeStop(value);

        // Closes the title, then closes whichever view matches the current mode key. Mode 9, set
        // when the screen is left, matches none.
        this.zukanTitleCs.Close();

        //閉める//
        if (Stc.zukanModeKey == 0)
        {
            this.zukanRanksCs.Close();
        }
        else if (Stc.zukanModeKey == 1)
        {
            this.zukanSeizonCs.Close();
        }
        else if (Stc.zukanModeKey == 2)
        {
            this.zukanRareSvCs.Close(2);
        }
        else if (Stc.zukanModeKey == 3)
        {
            this.zukanRareSvCs.Close(3);
        }


        //開く//
        if (value == 0)
        {
            // Opens the requested view. Modes 2 and 3 share the scroll view and pass their number
            // to it. A value outside 0 to 3 opens no view, but the title still moves in.
            this.zukanRanksCs.MoveIn();
        }
        else if (value == 1)
        {
            this.zukanSeizonCs.MoveIn();
        }
        else if (value == 2)
        {
            this.zukanRareSvCs.MoveIn(2);
        }
        else if (value == 3)
        {
            this.zukanRareSvCs.MoveIn(3);
        }

        this.zukanTitleCs.MoveIn();

    }

    public void AnimeStart(int value)
    {
        this.targetObj = btnObjAry[value];
        this.targetRect = targetObj.GetComponent<RectTransform>();
        // Loops the selected button's scale between 1.2 and 1.3 every 0.4 s with sine easing,
        // bouncing back and forth. Each frame iTween calls AnimeStartUpdate, which sets x and y to
        // the value.
        iTween.ValueTo(this.gameObject, iTween.Hash("from", 1.2, "to", 1.3f, "time", 0.4f, "looptype",
       iTween.LoopType.pingPong, "easetype", iTween.EaseType.easeInOutSine, "onupdate", "AnimeStartUpdate", "onupdatetarget", this.gameObject));

    }

    void AnimeStartUpdate(float value)
    {
        this.targetRect.localScale = new Vector3(value, value, 1f);
    }


    void AnimeStop(int value)
    {
        iTween.Stop(this.gameObject);
        this.targetRect.localScale = new Vector3(1f, 1f, 1f);
    }
}
