using UnityEngine;

public class PlaySet200Anime : MonoBehaviour {

    public TwitterCode twCdCs;
    private PlaySet210Anime pa210Cs;
    public PlayFukidashiA pfaCs;
    private PlayAnimeCon aniCon;
    private int bn = 200;
    private int sNo = 0;
    //
    private float tm = 3.5f;
    private float skipTime = 1.5f;
    //Ani
    private int ptNo;
    private int aniMax = 4;

    // Use this for initialization
    void Start () {
        pa210Cs = this.GetComponent<PlaySet210Anime>();
        aniCon = this.GetComponent<PlayAnimeCon>();
    }
	
    public void SetStart()
    {
        //
        if (Stc.ani200No == 0 || aniMax == 0)
        {
            ptNo = 0;
        }
        else
        {
            ptNo = Stc.ani200No % aniMax;
        }
        Stc.animeSceneNo = bn;
        Stc.serifuNo = sNo;
        AnimePattern();
        // Unity's Invoke looks the method up by name, so renaming TwitterDisp breaks the delayed
        // call without a compile error.
        Invoke("TwitterDisp", skipTime);
    }

    void TwitterDisp()
    {
        twCdCs.BtnOpen();
    }

    public void SetEnd()
    {
        Stc.cotenObjCheckFlag = true;
        pa210Cs.SetStart();
    }

    //f.4
    public void AnimePattern()
    {
        if (ptNo == 0)
        {
            aniCon.AnimeMoveHorizontal(0, 7, 7, -10, -60, 0, -12, tm, -2, skipTime);
        }
        else if (ptNo == 1)
        {
            aniCon.AnimeMoveHorizontal(0, 7, 0, 0, 30, 0, -7, tm, -2, skipTime);
        }
        else if (ptNo == 2)
        {
            aniCon.AnimeMoveVertical(-15, 10, 3, 20, 70, 0, -7, tm, -3, skipTime);
        }
        else if (ptNo == 3)
        {
            aniCon.AnimeMoveHorizontal(4, 11, 2, 6, 0, 0, -13, tm, -3, skipTime);
        }
    }
}
