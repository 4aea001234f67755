/*
 * Fades the attached Image in and out by tweening its alpha between 0 and 1 with iTween, keeping
 * the color white. MoveIn caches the Image, so it must run before MoveOut, and MoveOut always
 * starts from full opacity whatever the current alpha.
 */
using UnityEngine;
using UnityEngine.UI;

public class TORTELIO_BgMove : MonoBehaviour {
    //bgPanel

    Image thisImage;
    /// <summary>
    /// Shared duration, in seconds, for both fades.
    /// </summary>
    float tm = 0.4f;

    public void MoveIn() {
        thisImage = GetComponent<Image>();
        thisImage.color = new Color (1f, 1f, 1f, 0f); 
        iTween.ValueTo(gameObject, iTween.Hash("from",0,"to",1,"time",tm,"easetype", iTween.EaseType.linear, "onupdate","MoveInUpdate","onupdatetarget",gameObject,"oncomplete","MoveInEnd","oncompletetarget",gameObject));
    }

    void MoveInUpdate (float value) {
        thisImage.color = new Color (1f, 1f, 1f, value);
    }

    void MoveInEnd () {

    }

    public void MoveOut() {
        iTween.ValueTo(gameObject, iTween.Hash("from",1,"to",0,"time",tm,"easetype", iTween.EaseType.linear, "onupdate","MoveOutUpdate","onupdatetarget",gameObject,"oncomplete","MoveOutUpEnd","oncompletetarget",gameObject));
    }

    void MoveOutUpdate (float value) {
        thisImage.color = new Color (1f, 1f, 1f, value);
    }

    void MoveOutUpEnd () {//ActiveをOffにしたいときは、MessageBoardMove.csのMoveOutUpEnd()にて実行（gameObjectがオブジェ直下なので必要・ディアクティブは親には非伝導）
    }
}
