using UnityEngine;

public class PlaySet220Anime : MonoBehaviour {

    private PlaySet230Anime pa230Cs;
    public PlayFukidashiA pfaCs;
    private PlayAnimeCon aniCon;
    private int bn = 220;
    private int sNo = 2;
    //
    private float tm = 3.5f;
    private float skipTime = 0.4f;
    //Ani
    private int ptNo;
    private int aniMax = 2;

    // Use this for initialization
    void Start()
    {
        pa230Cs = this.GetComponent<PlaySet230Anime>();
        aniCon = this.GetComponent<PlayAnimeCon>();
    }

    public void SetStart()
    {
        //
        if (Stc.ani220No == 0 || aniMax == 0)
        {
            ptNo = 0;
        }
        else
        {
            // Odd digits give pattern 1 and even digits give pattern 0; for example 9 % 2 = 1.
            ptNo = Stc.ani220No % aniMax;
        }
        //
        Stc.animeSceneNo = bn;
        Stc.serifuNo = sNo;
        pfaCs.MoveIn(1);
        AnimePattern();
    }

    public void SetEnd()
    {
        pa230Cs.SetStart();
    }

    //f.5
    public void AnimePattern()
    {
        if (ptNo == 0)
        {
            aniCon.AnimeRotationVertical(0, 1.55f, 0, 20, 190, 0, -5, tm, 170, skipTime);
        }
        else if (ptNo == 1)
        {
            aniCon.AnimeMoveVertical(0, 1.55f, 0, 40, -6, 0, -10, tm, -3, skipTime);
        }
    }
}
