using UnityEngine;

public class PlaySet270Anime : MonoBehaviour
{
    public GameObject skipBtn;
    public TwitterCode twCdCs;
    private PlaySet280Anime pa280Cs;
    public PlayFukidashiA pfaCs;
    private PlayAnimeCon aniCon;
    private int bn = 270;
    private int sNo = 10;
    //
    private float tm = 2.5f;
    private float skipTime = 0.4f;
    //Ani
    public static bool lastSkipFlag = false;
    private int ptNo;
    /// <summary>
    /// Not assigned in this class, so pattern 0 is the one that plays.
    /// </summary>
    private int aniMax;

    // Use this for initialization
    void Start()
    {
        pa280Cs = this.GetComponent<PlaySet280Anime>();
        aniCon = this.GetComponent<PlayAnimeCon>();
    }

    public void SetStart()
    {
        lastSkipFlag = true;
        //
        if (Stc.ani270No == 0 || aniMax == 0)
        {
            ptNo = 0;
        }
        else
        {
            ptNo = Stc.ani270No % aniMax;
        }
        //
        Stc.animeSceneNo = bn;
        Stc.serifuNo = sNo;
        pfaCs.MoveIn(0);
        AnimePattern();
    }

    public void SetEnd()
    {
        lastSkipFlag = false;
        // The skip button and the Twitter button are hidden before the next stage starts.
        skipBtn.SetActive(false);
        twCdCs.TwittrHidden();
        pa280Cs.SetStart();
    }

    //f.10
    public void AnimePattern()
    {
        if (ptNo == 0)
        {
            aniCon.AnimeRotationVertical(0, 1.15f, 0, 0, -20, 0, -12, tm, 0, skipTime);
        }
    }
}
