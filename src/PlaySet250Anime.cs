using UnityEngine;

public class PlaySet250Anime : MonoBehaviour
{

    private PlaySet260Anime pa260Cs;
    public PlayFukidashiA pfaCs;
    private PlayAnimeCon aniCon;
    private int bn = 250;
    private int sNo = 7;
    //
    private float tm = 3.5f;
    private float skipTime = 0.4f;
    //Ani
    private int ptNo;
    private int aniMax = 3;
    //
    public ScoreTimeFade stFadeCs;

    // Use this for initialization
    void Start()
    {
        pa260Cs = this.GetComponent<PlaySet260Anime>();
        aniCon = this.GetComponent<PlayAnimeCon>();
    }

    public void SetStart()
    {
        //
        if (Stc.ani250No == 0 || aniMax == 0)
        {
            ptNo = 0;
        }
        else
        {
            // A digit of 4 gives 4 % 3 = 1.
            ptNo = Stc.ani250No % aniMax;
        }
        //
        if (PlaySet240Anime.ptNo240x == 1)
        {
            if (ptNo == 0)
            {
                ptNo = 1;
            }
        }
        //
        Stc.animeSceneNo = bn;
        Stc.serifuNo = sNo;
        //
        pfaCs.MoveIn(1);
        AnimePattern();
        stFadeCs.FadeIn();
    }

    public void SetEnd()
    {
        pa260Cs.SetStart();
    }

    //f.9
    public void AnimePattern()
    {
        if (ptNo == 0)
        {
            aniCon.AnimeRotationVertical(0, 1, 0, -20, 30, 0, -3, tm, -5, skipTime);
        }
        else if (ptNo == 1)
        {
            aniCon.AnimeMoveCamBackZ(-3.1f, 6, 5, 40, 150, 0, -4, tm, -6, skipTime);
        }
        else if (ptNo == 2)
        {
            aniCon.AnimeMoveCamBackZ(0, 1, 0, 20, -30, 0, -21, tm, -6, skipTime);
        }
    }
}
