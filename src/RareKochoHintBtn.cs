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
        // Only a focused locked principal (keyed 9000 + index) is marked; 8000 + index shows its hint.
        int objNo = ZukanScroll.rareKochoHintKey - 9000;
        if (objNo < 0 || objNo > 999) return;
        RareKochoObj.zukanKochoHintAry[objNo] = 1;
        ZukanScroll.rareKochoHintKey = objNo + 8000;
    }

    public void HintMoveNg()
    {
    }
}
