/*
 * Shows a rating label for the value in Stc.seizonritsu: MoveIn picks one of seven sprites by
 * value band, records the band in the static ikiLabelNo, then zooms the label in from five times
 * size while fading it in. When the fade completes, TitleMoveInUpEnd slides the flash graphic
 * across and bounces the title down. Start must run before MoveIn, since it caches the components
 * MoveIn uses; Close hides the label and title and puts the flash back at its start.
 */
using UnityEngine;
using UnityEngine.UI;

public class IkiRabel : MonoBehaviour
{
    private RectTransform thisRect;
    private Image thisImage;

    public GameObject numObj;
    private Text numText;

    public GameObject titleObj;
    private RectTransform titleRect;

    public GameObject flashObj;
    private RectTransform flashRect;

    public Sprite rabel100;
    public Sprite rabel200;
    public Sprite rabel300;
    public Sprite rabel400;
    public Sprite rabel500;
    public Sprite rabel600;
    public Sprite rabel700;

    /// <summary>
    /// Band index 0 to 6 of the last label shown; static, so other code can read it after MoveIn.
    /// </summary>
    public static int ikiLabelNo;
    private float tm = 0.2f;

    private void Start()
    {
        thisRect = GetComponent<RectTransform>();
        thisImage = GetComponent<Image>();
        numText = numObj.GetComponent<Text>();
        flashRect = flashObj.GetComponent<RectTransform>();
        titleRect = titleObj.GetComponent<RectTransform>();

        this.gameObject.SetActive(false);
    }

    public void MoveIn()
    {
        int seizonritsuValue = Stc.seizonritsu;
        numText.text = seizonritsuValue.ToString();

        this.gameObject.SetActive(true);

        // Bands: 0 alone is band 0, then 1-20, 21-40, 41-60, 61-80, 81-99, and anything above 99
        // is band 6; e.g. 45 fails the 40 test and passes the 60 test, giving rabel400 and band 3.
        // A negative value passes the 20 test and lands in band 1.
        if (seizonritsuValue == 0)
        {
            thisImage.sprite = rabel100;
            ikiLabelNo = 0;
        }
        else if (seizonritsuValue <= 20)
        {
            thisImage.sprite = rabel200;
            ikiLabelNo = 1;
        }
        else if (seizonritsuValue <= 40)
        {
            thisImage.sprite = rabel300;
            ikiLabelNo = 2;
        }
        else if (seizonritsuValue <= 60)
        {
            thisImage.sprite = rabel400;
            ikiLabelNo = 3;
        }
        else if (seizonritsuValue <= 80)
        {
            thisImage.sprite = rabel500;
            ikiLabelNo = 4;
        }
        else if (seizonritsuValue <= 99)
        {
            thisImage.sprite = rabel600;
            ikiLabelNo = 5;
        }
        else
        {
            thisImage.sprite = rabel700;
            ikiLabelNo = 6;
        }

        // Entrance start state: five times size and fully transparent, with the flash off to the
        // left and the title above its resting y of 125.
        thisRect.localScale = new Vector3(5f, 5f, 1f);
        thisImage.color = new Color(1f, 1f, 1f, 0f);
        numText.color = new Color(1f, 1f, 1f, 0f);
        flashRect.localPosition = new Vector3(-150f, 0f, 0f);
        titleRect.localPosition = new Vector3(218f, 180f, 0f);

        iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1, "y", 1, "islocal", true, "time", tm, "easetype", iTween.EaseType.linear));
        // The fade uses the same duration tm as the scale, so both finish together and the
        // completion callback fires once the label is fully in.
        iTween.ValueTo(this.gameObject, iTween.Hash("from", 0, "to", 1, "time", tm, "easetype", iTween.EaseType.linear,
            "onupdate", "TitleMoveInUpdate", "onupdatetarget", this.gameObject,
            "oncomplete", "TitleMoveInUpEnd", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Called each frame by the tween with a value from 0 to 1; the image stays white while the
    /// number is drawn black, both at this alpha.
    /// </summary>
    void TitleMoveInUpdate(float value)
    {
        thisImage.color = new Color(1f, 1f, 1f, value);
        numText.color = new Color(0f, 0f, 0f, value);
    }

    void TitleMoveInUpEnd()
    {
        iTween.MoveTo(flashObj, iTween.Hash("x", 150, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
        titleObj.SetActive(true);
        iTween.MoveTo(titleObj, iTween.Hash("y", 125, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
    }

    /// <summary>
    /// The title is made visible again only by TitleMoveInUpEnd, after the next fade-in completes.
    /// </summary>
    public void Close()
    {
        this.gameObject.SetActive(false);
        titleObj.SetActive(false);
        flashRect.localPosition = new Vector3(-150f, 0f, 0f);
    }
}
