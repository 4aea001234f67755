using UnityEngine;

public class PlaySet260Anime : MonoBehaviour
{
    private PlaySet270Anime pa270Cs;
    public PlayFukidashiA pfaCs;
    private PlayAnimeCon aniCon;
    private int bn = 260;
    private int sNo = 9;
    //
    private float tm = 3f;
    private float skipTime = 1.5f;
    //Ani
    private int ptNo;
    /// <summary>
    /// Not assigned in this class, so it stays 0 and SetStart always selects pattern 0.
    /// </summary>
    private int aniMax;

    // Use this for initialization
    void Start()
    {
        pa270Cs = this.GetComponent<PlaySet270Anime>();
        aniCon = this.GetComponent<PlayAnimeCon>();
    }

    public void SetStart()
    {
        //
        if (Stc.ani260No == 0 || aniMax == 0)
        {
            ptNo = 0;
        }
        else
        {
            ptNo = Stc.ani260No % aniMax;
        }
        //
        Stc.animeSceneNo = bn;
        Stc.serifuNo = sNo;
        pfaCs.MoveIn(0);
        AnimePattern();
    }

    public void SetEnd()
    {
        pa270Cs.SetStart();
    }

    //f.10
    public void AnimePattern()
    {
        if (ptNo == 0)
        {
            aniCon.AnimeMoveHorizontal(-1.7f, 7, -3, 0, 30, 0, 0, tm, -2, skipTime);
        }
    }
}
