using UnityEngine;

public class PlaySet210Anime : MonoBehaviour {

    private PlaySet220Anime pa220Cs;
    public PlayFukidashiA pfaCs;
    private PlayAnimeCon aniCon;
    private int bn = 210;
    private int sNo = 0;
    //
    private float tm = 3.5f;
    private float skipTime = 0.4f;
    //Ani
    private int ptNo;
    private int aniMax = 2;

    // Use this for initialization
    void Start () {
        pa220Cs = this.GetComponent<PlaySet220Anime>();
        aniCon = this.GetComponent<PlayAnimeCon>();
    }
	
    public void SetStart()
    {
        //
        if (Stc.ani210No == 0 || aniMax == 0)
        {
            ptNo = 0;
        }
        else
        {
            // With two patterns an odd digit picks 1 (7 % 2 = 1) and an even digit picks 0.
            ptNo = Stc.ani210No % aniMax;
        }
        //
        Stc.animeSceneNo = bn;
        Stc.serifuNo = sNo;
        // Any fkKey other than 9999 is passed straight to MoveIn.
        if (YoutuberCs.fkKey != 9999)
        {//if youtuber->fkKey
            pfaCs.MoveIn(YoutuberCs.fkKey);
        }
        else
        {//if youtuber->fkKey
            pfaCs.MoveIn(1);
        }
        AnimePattern();
    }

    public void SetEnd()
    {
        pa220Cs.SetStart();
    }

    //f.5
    public void AnimePattern()
    {
        if (ptNo == 0)
        {
            aniCon.AnimeRotationVertical(0, 1.15f, 0, 10, 10, 0, -20, tm, -10, skipTime);
        }
        else if (ptNo == 1)
        {
            aniCon.AnimeRotationVertical(0, 1f, 0, -2.1f, 235, 0, -14, tm, 245, skipTime);
        }
    }
}
