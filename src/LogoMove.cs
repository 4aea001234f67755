/*
 * Plays a logo entrance as the object starts: after a 0.2 s delay it shrinks from three times size
 * with a bounce while fading in over 0.2 s, and the title call sound is scheduled for the same
 * delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class LogoMove : MonoBehaviour
{
    private RectTransform thisRect;
    private Image thisImage;
    private float tmDelay = 0.2f;
    public MyAudio sound128;


    void Start()
    {
        thisRect = GetComponent<RectTransform>();
        thisImage = GetComponent<Image>();

        thisRect.localScale = new Vector2(3f, 3f);
        thisImage.color = new Color(1f, 1f, 1f, 0f);

        iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1, "y", 1, "islocal", true, "time", 0.6f, "delay", tmDelay, "easetype", iTween.EaseType.easeOutBounce));
        iTween.ValueTo(this.gameObject, iTween.Hash("from", 0, "to", 1, "time", 0.2f, "delay", tmDelay, "easetype", iTween.EaseType.linear, "onupdate", "StartUpdate", "onupdatetarget", this.gameObject));
        // Waits tmDelay, so the sound starts with the animation.
        Invoke("SoundPlay", tmDelay);
    }

    void StartUpdate(float value)
    {
        thisImage.color = new Color(1f, 1f, 1f, value);
    }

    void SoundPlay()
    {
        // GetInt returns 0 for a missing key, so the sound plays unless the stored setting is
        // exactly 9.
        int soundCf = PlayerPrefs.GetInt("TitleCallSoundKey");

        if (soundCf != 9)
        {
            sound128.Play();
        }
    }

    private void Close()
    {
    }
}
