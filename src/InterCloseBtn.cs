/*
 * Plays a sound, then passes its index on to InterManagerScript.CloseInter.
 */
using UnityEngine;

public class InterCloseBtn : MonoBehaviour
{
    public InterManagerScript interManaCs;

    public MyAudio sound104;

    public void PushCloseBtn(int index)
    {
        sound104.Play();
        interManaCs.CloseInter(index);
    }
}
