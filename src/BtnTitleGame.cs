/*
 * Shows a button only on Android, where pressing it asks the ad manager to show its wall ad; on
 * other platforms it deactivates itself at start.
 */
using UnityEngine;

public class BtnTitleGame : MonoBehaviour
{
    public ADNW_Manager adnwManaCs;

    void Start()
    {
        string targetOS = Application.platform.ToString();
        if (targetOS != "Android")
        {
            gameObject.SetActive(false);
        }
    }
    public void PushButton()
    {
        adnwManaCs.ADNW_Adfuri_ShowWallAd(); // 壁紙アフリＳＤＫ始動
    }
}
