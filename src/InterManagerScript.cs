/*
 * Holds references for an interstitial screen and ten static promotion messages; OpenInter passes
 * 1 to ADNW_Manager's show call whatever index it receives.
 */
using UnityEngine;
using UnityEngine.UI;

public class InterManagerScript : MonoBehaviour
{

    public ADNW_Manager adnwManaCs;
    public GameObject InterCvObj;
    public RectTransform frameRect;
    public Text textPr;
    public Text textWord;
    public PlayMakerFSM interAdFsmCs;

    /// <summary>
    /// Ten slots, filled with fixed Japanese lines by PrMassage, each framed by ▼ marks.
    /// </summary>
    public static string[] prTextMassage = new string[10];

    void Start()
    {
    }

    void FrameSizeSetting()
    {
    }

    public void OpenInter(int index)
    {
        adnwManaCs.ADNW_Adfuri_ShowIntersAd(1);
    }

    public void CloseInter(int index)
    {
    }

    void KeyWordSetNet()
    {
    }

    void fsmKeyUpdate()
    {
    }

    private void PrMassage()
    {
        prTextMassage[0] = "▼頭の切り替えに遊んでみてネ▼";
        prTextMassage[1] = "▼他のアプリも覗いてみよう▼";
        prTextMassage[2] = "▼意外にハマるかもしれません▼";
        prTextMassage[3] = "▼他のアプリでリフレッシュ！▼";
        prTextMassage[4] = "▼こっちのアプリもよろしくね▼";
        prTextMassage[5] = "▼たまには息抜きどぞー▼";
        prTextMassage[6] = "▼こういうのもたまにはいいかも▼";
        prTextMassage[7] = "▼話題のヒントになるかも▼";
        prTextMassage[8] = "▼校長先生ベストアプリ▼";
        prTextMassage[9] = "▼新しいアプリ情報だよ！▼";
    }

}
