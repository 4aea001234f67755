/*
 * Runs a one-shot command from the static flagNo: 1 resets scale and starts an endless vertical
 * pulse, 2 stops this object's tweens.
 */
using UnityEngine;

public class KochoYure : MonoBehaviour
{
    void Update()
    {
        if (flagNo == 1)
        {
            this.transform.localScale = new Vector3(1f,1f,1f);

            iTween.ScaleTo(this.gameObject, iTween.Hash("y", 1.02f, "looptype", iTween.LoopType.pingPong, "time", 0.5f, "easetype", iTween.EaseType.easeInOutSine));
        }
        if (flagNo == 2)
        {
            iTween.Stop(this.gameObject);
        }
        // Cleared every frame so each command runs once.
        flagNo = 0;
    }

    public static int flagNo = 0;
}
