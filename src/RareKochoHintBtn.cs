using UnityEngine;

/// <summary>
/// Hint button of the rare principal page: offers a reward video and, once it is watched, shows
/// the focused principal's hint for the rest of the run.
/// </summary>
public class RareKochoHintBtn : MonoBehaviour
{
    public MyAudio sound105;
    public MoveAlert moveAlertCs;

    public void PushButton()
    {
        // Key 1 sends the video's result here instead of to MattaAleat.
        ADNW_Manager.moveBonusKey = 1;
        sound105.Play();
        moveAlertCs.AlertIn(1);
    }

    public void HintMoveOk()
    {
        // The focused locked principal is keyed 9000 + index; 8000 + index shows its hint.
        int objNo = ZukanScroll.rareKochoHintKey - 9000;
        RareKochoObj.zukanKochoHintAry[objNo] = 1;
        ZukanScroll.rareKochoHintKey = objNo + 8000;
    }

    public void HintMoveNg()
    {
    }
}
