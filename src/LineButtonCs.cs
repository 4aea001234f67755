/*
 * Sets the static lineFlag true only while twitterButton runs, then clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class LineButtonCs : MonoBehaviour
{
    public TwitterCode twCs;

    public static bool lineFlag = false;
    public void PushButton()
    {
        lineFlag = true;
        twCs.twitterButton();
        lineFlag = false;
    }
}
