/*
 * Back button handler that plays a sound, then has TORTELIO_Manager run MoveOut.
 */
using UnityEngine;

public class TORTELIO_BackBtn : MonoBehaviour {
    //backBtn

    public TORTELIO_Manager tortelioManaCs;
    public MyAudio sound108;

    public void PushBackBtn() {
        sound108.Play();
        tortelioManaCs.MoveOut();
    }
}
