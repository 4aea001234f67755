using UnityEngine;

public class PlaySet230Anime : MonoBehaviour
{
    private PlaySet240Anime pa240Cs;
    public PlayFukidashiA pfaCs;
    public PlayFukidashiB pfbCs;
    private PlayAnimeCon aniCon;
    private int bn = 230;
    private int sNo = 4;
    //
    private float tm = 0.8f;
    private float skipTime = 9f;
    //Ani
    private int aniMax;
    private int ptNo;
    //
    public MyAudio myAudioCs;

    // Use this for initialization
    void Start()
    {
        pa240Cs = this.GetComponent<PlaySet240Anime>();
        aniCon = this.GetComponent<PlayAnimeCon>();
    }

    public void SetStart()
    {
        //
        if (Stc.ani230No == 0 || aniMax == 0)
        {
            ptNo = 0;
        }
        else
        {
            ptNo = Stc.ani230No % aniMax;
        }
        //
        myAudioCs.Play();
        Stc.animeSceneNo = bn;
        Stc.serifuNo = sNo;
        pfbCs.MoveIn();
        AnimePattern();
    }

    public void SetEnd()
    {
        // Hides the shared event object before the next stage starts.
        PlayFukidashiB.eventObjCopy.SetActive(false);
        pa240Cs.SetStart();
    }

    //f.6
    public void AnimePattern()
    {
        if (ptNo == 0)
        {
            aniCon.AnimeMoveVertical(0, 1.15f, -47, 0, 0, 0, 0, tm, 45, skipTime);
        }
    }
}
