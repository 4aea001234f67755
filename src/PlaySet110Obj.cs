/*
 * Moves from the menu view into the play scene, then, when a PlayMaker FSM signals it, prepares
 * the rare seto state and starts the animation chain. SetStart hides the menu cameras, shows
 * kabeB, starts the sky if it is active and runs the rare kocho check. Update polls the FSM int
 * finishKey each frame. At 2 it resets the value to 0 and calls SetEnd, so one signal gives one
 * SetEnd. SetEnd starts the fade and sound, then PlaySet200Anime and the Youtuber check with
 * Stc.eventKey.
 */
using UnityEngine;

public class PlaySet110Obj : MonoBehaviour
{
    private PlaySet200Anime nextCs;
    public PanelCon pcon;
    public GameObject menuCam;
    public GameObject menuBgCam;
    public GameObject kabeB;
    public GameObject Kocho;
    public GameObject setoGroup;
    public RareSetoObj rareSetoObjCs;
    public RareKochoObj rareKochoObjCs;
    public GameObject skyBox;
    private SkyManager skyManaCs;
    public MyAudio snd100Cs;
    public YoutuberCs ytCs;
    public PlayMakerFSM fsm;//GOGOGO

    // Use this for initialization
    void Start () {
        nextCs = this.GetComponent<PlaySet200Anime>();
        skyManaCs = skyBox.GetComponent<SkyManager>();
    }

    public void SetStart()
    {
        menuCam.SetActive(false);
        menuBgCam.SetActive(false);
        kabeB.SetActive(true);
        if(skyBox.activeSelf)
        {
            skyManaCs.StartSet();
        }
        rareKochoObjCs.RareKochoChake();
    }

    /// <summary>
    /// Clears the box flags and leaves Stc.setoSetKey at 1; the rare seto object is shown only when
    /// bonusSetoFlag is still set.
    /// </summary>
    void setoSet()
    {
        Stc.backPosZ = 16.43f;
        Stc.backPosObjDis = 99999;
        if (Stc.bonusSetoFlag)
        {
            rareSetoObjCs.ActiveTrue(Stc.rareSetoNo);
        }
        Stc.setoSetKey = 0;
        Stc.boxCotenCheckFlag = false;
        Stc.boxCotenAnimeFlag = false;
        Stc.boxStartFlag = false;
        Stc.boxKekkaFlag = false;
        Stc.boxEndFlag = false;
        Stc.setoSetKey = 1;//press on
    }

    void Update()
    {
        //GOGOGO
        if (fsm.FsmVariables.GetFsmInt("finishKey").Value == 2)
        {
            fsm.FsmVariables.GetFsmInt("finishKey").Value = 0;
            SetEnd();
        }
    }

    void SetEnd()
    {
        //KochoSet
        rareKochoObjCs.RareKochoSet();
        // bonusKochoFlag is read after RareKochoSet runs. When it is set, the rare seto flag is
        // cleared so setoSet and later stages take the kocho path. Otherwise Kocho is shown unless
        // kochoTransformFlag is set.
        if (Stc.bonusKochoFlag)
        {
            Stc.bonusSetoFlag = false;
        }
        else
        {
            if (!RareKochoObj.kochoTransformFlag)
            {
                Kocho.SetActive(true);
            }
        }
        // Must follow the flag handling above, or the rare seto could be activated alongside the
        // kocho.
        setoSet();
        pcon.FadeWhiteIn(1, 1, 1, 1, 0, 1, 0.5f, false, 2);
        snd100Cs.Play();
        snd100Cs.FadeStop(8, 5);
        nextCs.SetStart();
        ytCs.CheckYoutuber(Stc.eventKey);
    }
}
