using UnityEngine;

/// <summary>
/// Last step of the speech: when scene 250 chose a toppling student, lets SetoBox play the topple,
/// then hands over to PlaySet300Result.
/// </summary>
public class PlaySet280Anime : MonoBehaviour
{
    private PlaySet300Result ps300Cs;
    private int bn = 280;
    //
    private float tm = 0.5f;
    private float cotenTime = 1.5f;

    // Use this for initialization
    void Start()
    {
        ps300Cs = this.GetComponent<PlaySet300Result>();
    }

    public void SetStart()
    {
        Stc.animeSceneNo = bn;
        float waitTime = tm;
        // cotenFinalFlag is set by SetoBoxNum.KekkaSetting; cotenAnimeFlag makes SetoBox send the
        // topple (8) to every slot.
        if (Stc.cotenFinalFlag)
        {
            Stc.cotenAnimeFlag = true;
            waitTime = cotenTime;
        }
        Invoke("SetEnd", waitTime);
    }

    void SetEnd()
    {
        ps300Cs.SetStart();
    }
}
