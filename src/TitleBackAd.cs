/*
 * Chooses between an interstitial ad and a review prompt using a counter kept in Stc.reviewCntKey
 * and saved under ReviewCountKey. On each CountCheck, a count below 10 goes up, is saved and shows
 * the ad. Exactly 10 shows the dialog instead, and above 10 shows the ad only.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleBackAd : MonoBehaviour {
    public ADNW_Manager adnwManaCs;
    public InterManagerScript interManaSc;
    int rCntMax = 10;
    int interCntMax = 2;
    int interCnt = 2;

    //レビューカウンター
    public void CountCheck() {
        Debug.Log("★★レビューカウントチェック" + Stc.reviewCntKey);
        CountLoad();
        if(Stc.reviewCntKey > rCntMax) {            //アプリ起動直後の広告do
            Debug.Log("★★カウントが超えている" + Stc.reviewCntKey);
            InstarStrAd();
        }
        else if(Stc.reviewCntKey == rCntMax) {
            ReviewAleat();
        }
        else {
            ReviewCountReset();
            CountSave();
            InstarStrAd();
        }
    }

    /// <summary>
    /// The count wraps only when it passes rCntMax: from CountCheck it reaches at most 10, while
    /// declining takes 10 to 11 and back to 0, so the prompt returns on the eleventh check after
    /// that.
    /// </summary>
    void ReviewCountReset() {
        Stc.reviewCntKey++;
        if(Stc.reviewCntKey > rCntMax) { Stc.reviewCntKey = 0;        }
    }

    void ReviewAleat() {
        Debug.Log("★★アラートでました" + Stc.reviewCntKey);
        DialogManager.Instance.SetLabel("レビューする", "しない", "閉じる");
        DialogManager.Instance.ShowSelectDialog("★★★★★\n遊んで頂いてありがとうございます！\n皆様の貴重なお声が\n開発努力の源になりますので\nぜひレビューをお願いします。\n★★★★★",
        (bool result) =>
        {
            if (result) {//レビューする
                // rCntMax + 999 keeps every later CountCheck in the above-10 branch, so the prompt
                // never returns.
                Stc.reviewCntKey = rCntMax + 999;
                CountSave();
                ReviewTo();
            }
            else {//次回質問する
                ReviewCountReset();
                CountSave();
            }
        });
    }

    void ReviewTo() {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            Debug.Log("Unityレビューページ");
        }
        else if (Application.platform == RuntimePlatform.Android) {
            Application.OpenURL(Stc.url_Review_Android);//Android誘導ページ
        }
        else {
            Application.OpenURL(Stc.url_Review_iOS);//iOS誘導ページ
        }
    }

    void InstarStrAd() {//ゲームの公式広告と被ったらどっちかは非表示顔だなあ・・・
        adnwManaCs.ADNW_Adfuri_ShowIntersAd(1);
        Debug.Log("★★広告インターシティャル" + Stc.reviewCntKey);
    }

    void CountSave() {
        PlayerPrefs.SetInt("ReviewCountKey", Stc.reviewCntKey);
        Debug.Log("★★セーブしました／" + Stc.reviewCntKey);
    }

    void CountLoad() {
        // GetInt returns 0 for a key never saved, so the first run starts the count at 0.
        Stc.reviewCntKey = PlayerPrefs.GetInt("ReviewCountKey");
        Debug.Log("★★ロードしました／" + Stc.reviewCntKey);
    }
}
