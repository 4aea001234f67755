using UnityEngine;

/// <summary>
/// Result step: starts the result board and its dark layer, opens the buttons once the board's
/// reveal is over, and puts the title back when BtnResultBack returns.
/// </summary>
public class PlaySet300Result : MonoBehaviour
{
    public ResultBoard resultBoardCs;
    public NoTouchSelect noTouchSelectCs;
    public CanvasManeger cvManaCs;
    public GameObject kabeB;
    public GameObject tortelioColectionBtn;
    private int bn = 300;

    public void SetStart()
    {
        Stc.animeSceneNo = bn;
        noTouchSelectCs.NoTouchSelectStart();
        resultBoardCs.ScoreSet();
    }

    void Update()
    {
        // ResultBoard raises btnDispFlag when its reveal is over; lowered so the panel opens once.
        if (ResultBoard.btnDispFlag)
        {
            ResultBoard.btnDispFlag = false;
            resultBoardCs.SetoPlusDisp();
        }
    }

    /// <summary>
    /// Runs while the screen is black: the title camera turns again and MenuOut brings the
    /// principal and the title buttons back, as after launch.
    /// </summary>
    public void GameEndStartSet()
    {
        kabeB.SetActive(false);
        CamMainBox.flagNo = 1;
        cvManaCs.MenuOut();
    }

    public void TORTELIO_BtnCheck()
    {
        if (TORTELIO_Manager.tortelioFlag && TORTELIO_Manager.tortelioMode == 1)
        {
            tortelioColectionBtn.SetActive(true);
        }
    }
}
