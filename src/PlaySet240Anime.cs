/*
 * Stage 240 shows the topic heading and bubble A, then takes one of three paths. The rare kocho
 * path may play an event and forces pattern 1. The rare seto path runs a rotation chosen by
 * Stc.bonusSetoSexFlag. The normal path plays an event when Stc.eventKey is above 0 and then runs
 * a pattern. ptNo240x publishes the final pattern for PlaySet250Anime. SetEnd closes the rare bar,
 * starts stage 250 and fades the sounds of events 4 and 5.
 */
using UnityEngine;

public class PlaySet240Anime : MonoBehaviour
{

    public RareBar rareCs;
    private PlaySet250Anime pa250Cs;
    public PlayFukidashiA pfaCs;
    private PlayAnimeCon aniCon;
    private int bn = 240;
    private int sNo = 5;
    //
    private float tm = 3.5f;
    private float skipTime = 0.4f;
    //Ani
    private int ptNo;
    private int aniMax = 3;
    public GameObject wadaiTopText;
    private UnityEngine.UI.Text wt;
    /// <summary>
    /// Static copy of the chosen pattern, read by PlaySet250Anime. It is rewritten wherever ptNo
    /// changes here so the two stay equal.
    /// </summary>
    public static int ptNo240x;
    private RectTransform cvRect;
    //event zawazawa
    public MyAudio sound124;
    //event pachi
    public Event_Pachi eventPachiCs;
    public MyAudio sound125;
    //event gogogo
    public Event_GogogoMain eventGogoMainCs;
    //
    public Event_Zawazawa[] e_zawazawaAry = new Event_Zawazawa[2];

    // Use this for initialization
    void Start()
    {
        pa250Cs = this.GetComponent<PlaySet250Anime>();
        aniCon = this.GetComponent<PlayAnimeCon>();
        wt = wadaiTopText.GetComponent<UnityEngine.UI.Text>();
    }

    public void SetStart()
    {
        //
        if (Stc.ani240No == 0 || aniMax == 0)
        {
            ptNo = 0;
        }
        else
        {
            // A digit of 5 gives 5 % 3 = 2; 0, 3, 6 and 9 give 0.
            ptNo = Stc.ani240No % aniMax;
        }
        ptNo240x = ptNo;
        //
        Stc.animeSceneNo = bn;
        Stc.serifuNo = sNo;
        WadaiTopDisp();
        pfaCs.MoveIn(1);
        //
        if (Stc.bonusKochoFlag)
        {
            if (Stc.eventKey > 0)
            {
                EventPlay(Stc.eventKey);
            }
            skipTime = 1;
            ptNo = 1;
            ptNo240x = ptNo;
            AnimePattern();
            rareCs.MoveIn(1);
        }
        else if (Stc.bonusSetoFlag)
        {//if.RareSeto
            skipTime = 1;
            RareSetoAnime();
            rareCs.MoveIn(0);
        }//if.RareSeto
        else
        {
            //Event
            if (Stc.eventKey > 0)
            {
                EventPlay(Stc.eventKey);
                // While an event plays, pattern 0 is used whatever the digit gave.
                ptNo = 0;
                ptNo240x = ptNo;
            }
            //Event
            AnimePattern();
        }
    }

    public void SetEnd()
    {
        rareCs.Close();
        pa250Cs.SetStart();
        // Events 4 and 5 are the only ones whose sounds are stopped here.
        if (Stc.eventKey == 4)
        {
            sound124.FadeStop(0, 2);
        }
        if (Stc.eventKey == 5)
        {
            eventPachiCs.MoveStop();
            sound125.FadeStop(0, 2);
        }
    }

    public void WadaiTopDisp()
    {
        // The heading is the topic, Stc.gobi1 and a fixed suffix.
        wt.text = Stc.nowText + Stc.gobi1 + "話";
        wadaiTopText.SetActive(true);
    }

    //RareSetoAnime
    public void RareSetoAnime()
    {
        if (!Stc.bonusSetoSexFlag)
        {
            aniCon.AnimeRotationRareSetoDanshi(4.89f, 0.1f, -2.42f, 0, -96, 0, -9, tm, -130, skipTime);
        }
        else
        {
            aniCon.AnimeRotationRareSetoJyoshi(6.19f, 0.1f, -2.42f, 0f, -96, 0, -9, tm, -130, skipTime);
        }
    }

    //f.8
    public void AnimePattern()
    {
        if (ptNo == 0)
        {
            aniCon.AnimeRotationVertical(0, 1.55f, 0, 20, -190, 0, -5, tm, -170, skipTime);
        }
        else if (ptNo == 1)
        {
            aniCon.AnimeRotationVertical(0, 1, 0, -20, 30, 0, -3, tm, -5, skipTime);
        }
        else if (ptNo == 2)
        {
            aniCon.AnimeMoveHorizontal(0, 0, 0, 10, 2, 0, -10, tm, 1, skipTime);
        }
    }

    /// <summary>
    /// Starts event 4, 5 or 102; any other value starts nothing.
    /// </summary>
    void EventPlay(int value)
    {
        if(value == 4)
        {
            Event_Zawazawa();
        }
        if (value == 5)
        {
            Event_Pachi();
        }
        if (value == 102)
        {
            Event_Gogogo();
        }
    }

    void Event_Zawazawa()
    {
        sound124.Play();
        // Indexes two entries, so both slots of e_zawazawaAry must be assigned.
        for (int i = 0; i < 2; i++)
        {
            e_zawazawaAry[i].MoveIn();
        }
    }

    public void Event_ZawazawaStop()
    {
        for (int i = 0; i < 2; i++)
        {
            e_zawazawaAry[i].MoveOut();
        }
    }

    void Event_Pachi()
    {
        sound125.Play();
        eventPachiCs.MoveIn();
    }

    void Event_Gogogo()
    {
        eventGogoMainCs.MoveIn();
    }

    public void Event_GogogoStop()
    {
        eventGogoMainCs.MoveStop();
    }
}
