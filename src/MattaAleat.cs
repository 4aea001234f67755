/*
 * MattaIn clears the move bonus key, plays a sound and opens alert 0; MattaMoveOk closes SetoPlus
 * and subtracts Stc.setoPlus from Stc.setoTotal.
 */
using UnityEngine;

public class MattaAleat : MonoBehaviour
{
    public MyAudio sound105;
    public ADNW_Manager adnwManaCs;
    public SetoPlus setoPlusCs;
    public FsmAdMove fsmAdMoveCs;
    public MoveAlert moveAlertCs;

    public void MattaIn()
    {
        ADNW_Manager.moveBonusKey = 0;
        sound105.Play();
        moveAlertCs.AlertIn(0);
    }

    public void MattaMoveOk()
    {
        setoPlusCs.Close();
        // E.g. a total of 10 with a plus of 3 becomes 7, and keyChange receives 7.
        Stc.setoTotal += Stc.setoPlus * -1;
        fsmAdMoveCs.keyChange(Stc.setoTotal);
    }

    public void MattaMoveNg()
    {
    }
}
