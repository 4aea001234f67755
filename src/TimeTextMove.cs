/*
 * Sets ClockCon and a time label from Stc.nowHour and Stc.nowMin, then animates the label with
 * iTween. It slides from x 900 to x 10 in 0.2 s, then drifts left while the text and black panel
 * fade out after a 1 s delay. A final step stops all tweens, hides panelObj and parks the label
 * back at x 900. SkipStop replaces this with a 0.2 s fade from the current alpha, and MoveIn needs
 * the components cached in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeTextMove : MonoBehaviour {
    //timeTextUI

    float alp = 1f;
    RectTransform thisRect;
    Text thisText;
    public Image panelImage;
    public GameObject panelObj;
    public ClockCon ccCs;

    void Start() {
        thisRect = GetComponent<RectTransform>();
        thisText = GetComponent<Text>();
    }

    public void MoveIn() {
        ccCs.ClockSet(Stc.nowHour, Stc.nowMin);
        // Hour 0 shows minutes only, even for 0 minutes, and minute 0 shows hours only; for
        // example, 2 and 30 give 2時間30分後.
        if(Stc.nowHour == 0) {
            thisText.text = Stc.nowMin.ToString() + "分後";
        }
        else if(Stc.nowMin == 0) {
            thisText.text = Stc.nowHour.ToString() + "時間後";
        }
        else {
            thisText.text = Stc.nowHour.ToString() + "時間" + Stc.nowMin.ToString() + "分後";
        }
        thisRect.localPosition = new Vector3(900f, 20f, 0f);
        thisText.color = new Color(1f,1f,1f,1f);
        // Reset here too, so SkipStop during the slide-in fades from full and not from the last fade's 0.
        alp = 1f;
        iTween.MoveTo(gameObject, iTween.Hash("x",10, "islocal",true,"time",0.2f, "easetype", iTween.EaseType.linear,"oncomplete","MoveInEnd","oncompletetarget",gameObject));
    }

    void MoveInEnd() {
        // This 10 s drift never finishes, because MoveInEnd2 stops every tween once the 1 s delay
        // and 2 s fade are over.
        iTween.MoveTo(gameObject, iTween.Hash("x",-150,"islocal",true,"time",10f, "easetype", iTween.EaseType.linear));
        alp = 1f;
        iTween.ValueTo(gameObject, iTween.Hash("from",alp,"to",0,"time",2f,"delay",1f,"easetype", iTween.EaseType.linear, "onupdate","MoveInUpdate","onupdatetarget",gameObject,"oncomplete","MoveInEnd2","oncompletetarget",gameObject));
    }

    void MoveInUpdate(float value) {
        alp = value;
        thisText.color = new Color(1f, 1f, 1f, value);
        panelImage.color = new Color(0f, 0f, 0f, value); 
    }

    void MoveInEnd2() {
        iTween.Stop(gameObject);
        panelObj.SetActive(false);
        thisRect.localPosition = new Vector3(900f, 20f, 0f);
    }

    //特定のボタン押下でスルーさせるのにstopさせないとダメ
        //panelObjが強引に動いているので時間を表示させるのに非アクティブにしてる
        //MoveInUpdateでパネルの透過率を反映させてる
    public void SkipStop() {
        iTween.Stop(gameObject);
        iTween.ValueTo(gameObject, iTween.Hash("from",alp,"to",0,"time",0.2f,"easetype", iTween.EaseType.linear, "onupdate","MoveInUpdate","onupdatetarget",gameObject,"oncomplete","MoveInEnd2","oncompletetarget",gameObject));
    }
}
