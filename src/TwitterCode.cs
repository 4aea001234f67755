/*
 * Captures the screen into a texture and shares it, or shows it in the share panel, depending on
 * lineFlag and the static pictFlag and sceneResultFlag. twitterButton blocks touches for 0.4 s,
 * then either reuses an earlier capture or starts a coroutine. The coroutine waits for the end of
 * the frame, hides mirrorImage (and plusObj when Stc.setoPlus is nonzero), reads the whole screen,
 * restores them and passes the texture to SPShareUtility. MoveIn slides the button in from an
 * anchor-based position; Close resets the flags and position.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TwitterCode : MonoBehaviour {
    //TwitterCode-InstagramCode

    Texture2D tex;//スクリーンショットからTexture2Dを作って
    public Sprite spt1;//投稿前のボタンの表示に使用するスプライトを
    public Sprite spt2;//投稿後のボタンの表示に使用するスプライトを
    public static bool pictFlag;//呼出格納データに画像があるかどうか
    public static bool sceneResultFlag = false;//Scene格納データにリザルト画像があるかどうか
    int width;//Unity上では横のポイント
    int height;//Unityの画面の上では縦のポイント
    public Image mirrorImage;//ミラーリング
    public Image picImage;//シェア呼出格納データ
    Image thisImage;
    RectTransform thisRect;
    public RectTransform cvRect;
    float scw;
    float sch;
    public GameObject noTouch;
    public GameObject plusObj;
    public MyAudio myAudioCs;
    public MyAudio sound105;
    public GameObject logoObj;
    public GameObject lineObj;
    
    void Start() {
        width = Screen.width;//解像度取得
        height = Screen.height;//解像度取得
        // The texture is sized to the screen once here, and every capture copies that width by
        // height from the bottom-left origin.
        tex = new Texture2D( width, height, TextureFormat.RGB24, false);//解像度ぶんのTexture定義
        thisImage = this.GetComponent<Image>();
        thisRect = GetComponent<RectTransform>();
    }

    void NoTouchPanelActiveFalse() { noTouch.SetActive(false); }

    //// ツイートボタン/////
    public void twitterButton() {//ボタンを押すと
        // With lineFlag off, TwittrHidden runs now, before the capture waits for end of frame, so
        // the button and stored picture are left out of the screenshot; with lineFlag on, they
        // stay in it.
        if(LineButtonCs.lineFlag) {
            lineObj.SetActive(false);
        }
        else {
            TwittrHidden();
            lineObj.SetActive(false);
        }
        noTouch.SetActive(true);
        // noTouch is switched off again after 0.4 s, whichever branch runs below.
        this.Invoke("NoTouchPanelActiveFalse", 0.4f);
        if(LineButtonCs.lineFlag) {//LINEロゴ反応中なら
            if(!pictFlag) { StartCoroutine(MakeScreenshot3()); }//画像フラグが必要ならMakeScreenshot3()を実行
            else { ResultTweet(); }//画像フラグが存在しているならResultTweet()を実行
        }
        else if(sceneResultFlag) {//リザルトシーンなら
            if(!pictFlag) {
                sound105.Play();
                StartCoroutine(MakeScreenshot2());//画像フラグが必要ならMakeScreenshot2()を実行
            }
            else {
                sound105.Play();
                PictOpen();
                ResultTweet();//画像フラグが存在しているならResultTweet()を実行
            }
        }
        else {//リザルトシーン・LINE以外なら
            // Set before capturing, so a later press with lineFlag or sceneResultFlag on reuses
            // this texture; this branch itself only shows the picture and shares nothing.
            pictFlag = true;
            myAudioCs.Play();
            StartCoroutine(MakeScreenshot());//MakeScreenshot()を実行
        }
    }

    IEnumerator MakeScreenshot() {//画像ファイルを作る
        // Off only for the captured frame so the mirror image stays out of the screenshot.
        mirrorImage.enabled = false;
        yield return new WaitForEndOfFrame();//フレームの終わりまで待機していろんなスプライトのレンダリングが終わるまで
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();
        PictOpen();
        mirrorImage.enabled = true;
    }

    IEnumerator MakeScreenshot2() {
        if(Stc.setoPlus != 0) {
            plusObj.SetActive(false);
        }
        mirrorImage.enabled = false;
        yield return new WaitForEndOfFrame();//フレームの終わりまで待機していろんなスプライトのレンダリングが終わるまで
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();

        // Read after the frame wait; either way the button image is enabled before Twitter sharing
        // starts.
        if(pictFlag) {
            PictOpen();
        }
        else {
            BtnOpen();
        }
        mirrorImage.enabled = true;
        if(Stc.setoPlus != 0) {
            plusObj.SetActive(true);
        }
        SPShareUtility.TwitterShare(Stc.tweetText, tex);//保存した画像で、Twitterに投稿するページへ
        lineObj.SetActive(true);//3dProでは不要// 
    }

    IEnumerator MakeScreenshot3() {
        if(Stc.setoPlus != 0) {
            plusObj.SetActive(false);
        }
        mirrorImage.enabled = false;
        yield return new WaitForEndOfFrame();//フレームの終わりまで待機していろんなスプライトのレンダリングが終わるまで
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();
        mirrorImage.enabled = true;
        if(Stc.setoPlus != 0) {
            plusObj.SetActive(true);
        }
        SPShareUtility.ShareMedia("俺の校長3D",Stc.tweetText, tex);
        lineObj.SetActive(true);
    }

    void ResultTweet() {//リザルトシーンなのでRectTransformの数値は調整しません
        // Shares the texture from an earlier capture, and lineFlag picks the general media share
        // over Twitter.
        if(LineButtonCs.lineFlag) {
            SPShareUtility.ShareMedia("俺の校長3D",Stc.tweetText, tex);
            lineObj.SetActive(true);
        }
        else {
            SPShareUtility.TwitterShare(Stc.tweetText, tex);//保存した画像で、Twitterに投稿するページへ
            lineObj.SetActive(true);
        }
    }

    public void ImageChange(bool bl) {
        if(!bl) { thisImage.sprite = spt1; }
        else { thisImage.sprite = spt2; }
    }

    public void MoveIn() {
        lineObj.SetActive(true);//フラグチェック必要なし、そもそもラインボタンが限定表示だった
        ImageChange(true);//ボタンをツイートage2に変更
        if(pictFlag) {//スクリーンショット格納ピクチャーが起動していたらピクチャーを開く
            PictOpen();
        }
        else {//格納ピクチャーが起動してなかったら
            BtnOpen();//ボタンを開く
        }
        scw = cvRect.sizeDelta.x;
        sch = cvRect.sizeDelta.y;
        // This is the offset of the anchorMax point from the canvas centre. For a 750 by 1334
        // canvas with anchorMax (1, 1), it gives 375 and 667, so the button starts at (125, 862)
        // and slides to (425, 862) in 0.3 s.
        float pursx = scw * thisRect.anchorMax.x - scw * 0.5f;
        float pursy = sch * thisRect.anchorMax.y - sch * 0.5f;
        thisRect.localPosition = new Vector3(pursx + -250f, pursy + 195f, 0f);
        iTween.MoveTo(this.gameObject, iTween.Hash("x", pursx + 50f, "y", pursy + 195f, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.linear));
    }

    public void PictOpen() {
        picImage.enabled = true;//格納ピクチャー起動
        BtnOpen();//ボタンを開く
    }

    public void BtnOpen() {
        thisImage.enabled = true;
    }

    public void Close() {
        lineObj.SetActive(false);
        ImageChange(false);//ボタンをツイートage1に変更
        // Both flags are static, so after this the next twitterButton on any instance takes a
        // fresh screenshot.
        sceneResultFlag = false;
        pictFlag = false;
        scw = cvRect.sizeDelta.x;
        sch = cvRect.sizeDelta.y;
        float pursx = scw * thisRect.anchorMax.x - scw * 0.5f;
        float pursy = sch * thisRect.anchorMax.y - sch * 0.5f;
        // Uses the same anchor offset as MoveIn but places the button at once with no tween, at
        // (425, 717) in the 750 by 1334 example.
        thisRect.localPosition = new Vector3(pursx + 50f, pursy + 50f, 0f);
        TwittrHidden();
    }

    public void TwittrHidden() {
        thisImage.enabled = false;
        picImage.enabled = false;
    }
}
