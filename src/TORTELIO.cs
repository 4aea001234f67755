/*
 * Shows a list in which each row displays two entries, reading names, empty markers and links from
 * static arrays on TORTELIO_Manager, either in stored order or in sorted order. The sort button
 * asks the manager to rebuild the rows in the chosen order and swaps which of its two images looks
 * selected. The toggle button flips the static ytFlag, and each row reads that flag on its next
 * DispSet. When the flag is on, DispSet shows a link button per filled entry and calls ModeNoSet
 * on it. That button opens the matching URL when pressed, so its ModeNoSet call must come before
 * any press.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the list, holding two entry slots; slot n of this row shows entry nodeNo * 2 + n of
/// the manager arrays.
/// </summary>
public class TORTELIO_Node : MonoBehaviour
{

    /// <summary>
    /// All six arrays are parallel and indexed by slot 0 or 1. nodeSprite is the exception: its
    /// index 0 is the sprite for empty entries and index 1 the sprite for filled ones.
    /// </summary>
    public Image[] nodeImage = new Image[2];
    public Text[] nodeText = new Text[2];
    public RectTransform[] nodeRect = new RectTransform[2];
    public GameObject[] nodeYtBtn = new GameObject[2];
    public TORTELIO_YtBtn[] tortelioYtBtnCs = new TORTELIO_YtBtn[2];
    public Sprite[] nodeSprite = new Sprite[2];

    /// <summary>
    /// Value 0 fills both slots from the stored-order arrays and value 1 from the sorted arrays;
    /// any other value changes nothing. The two branches differ only in which arrays they read and
    /// in the sort mode handed to the link button.
    /// </summary>
    public void DispSet(int value)
    {
        // Reads the row number from characters 10 to 12 of the GameObject name. For example,
        // digits "007" there give nodeNo 7, so this row shows entries 14 and 15. A name shorter
        // than 13 characters or non-digits in that range make Substring or int.Parse throw.
        int nodeNo = int.Parse(this.gameObject.name.Substring(10,3));
        if(value == 0)
        {
            for(int n = 0; n < this.nodeImage.Length; n++)
            {
                // A missing image ends the whole method, so any later slot is not updated either.
                if(this.nodeImage[n] == null)
                {
                    return;
                }
                // A zero in the entry array marks an empty entry. The slot is blanked, its link
                // button is hidden, and its text transform goes back to unit scale at the origin.
                if(TORTELIO_Manager.tortelioCmpAry[(nodeNo * 2) + n] == 0)
                {
                    this.nodeYtBtn[n].SetActive(false);
                    this.nodeImage[n].sprite = this.nodeSprite[0];
                    this.nodeText[n].text = string.Empty;
                    this.nodeRect[n].localScale = new Vector2(1f, 1f);
                    this.nodeRect[n].localPosition = new Vector2(0f, 0f);
                }
                else
                {
                    this.nodeImage[n].sprite = this.nodeSprite[1];
                    this.nodeText[n].text = TORTELIO_Manager.tortelioNameAry[(nodeNo * 2) + n];

                    // The text is squeezed only horizontally, so long names fit the slot. Lengths
                    // not listed below keep the full width of 1.
                    float scaleX = 1f;
                    float posX = 0f;
                    if (!TORTELIO_Manager.ytFlag)
                    {
                        this.nodeYtBtn[n].SetActive(false);
                        // Without the link button the text has the whole slot. Only 14-character
                        // names (0.85) and 13-character names (0.90) are narrowed.
                        if (this.nodeText[n].text.Length == 14)
                        {
                            scaleX = 0.85f;
                        }
                        else if (this.nodeText[n].text.Length == 13)
                        {
                            scaleX = 0.90f;
                        }
                    }
                    else
                    {
                        this.nodeYtBtn[n].SetActive(true);
                        // Records this entry's index with sort mode 0, so a later press opens the
                        // URL from the stored-order URL array.
                        this.tortelioYtBtnCs[n].ModeNoSet((nodeNo * 2) + n, 0);

                        // Moves the text 22 units left to make room for the link button and
                        // squeezes harder. For example, a 13-character name gets scaleX 0.78,
                        // where it would get 0.90 with the button hidden.
                        posX = -22f;
                        if (this.nodeText[n].text.Length == 14)
                        {
                            scaleX = 0.72f;
                        }
                        else if (this.nodeText[n].text.Length == 13)
                        {
                            scaleX = 0.78f;
                        }
                        else if (this.nodeText[n].text.Length == 12)
                        {
                            scaleX = 0.85f;
                        }
                        else if (this.nodeText[n].text.Length == 11)
                        {
                            scaleX = 0.90f;
                        }
                    }

                    // Sets both scale and position on every filled slot, so nothing left from an
                    // earlier display mode carries over.
                    this.nodeRect[n].localScale = new Vector2(scaleX, 1f);
                    this.nodeRect[n].localPosition = new Vector2(posX, 0f);
                }
            }
        }
        else if(value == 1)
        {
            for(int n = 0; n < this.nodeImage.Length; n++)
            {
                if(this.nodeImage[n] == null)
                {
                    return;
                }
                if(TORTELIO_Manager.tortelioGetArySort[(nodeNo * 2) + n] == 0)
                {
                    this.nodeYtBtn[n].SetActive(false);
                    this.nodeImage[n].sprite = this.nodeSprite[0];
                    this.nodeText[n].text = string.Empty;
                    this.nodeRect[n].localScale = new Vector2(1f, 1f);
                    this.nodeRect[n].localPosition = new Vector2(0f, 0f);
                }
                else
                {
                    this.nodeImage[n].sprite = this.nodeSprite[1];
                    this.nodeText[n].text = TORTELIO_Manager.tortelioNameArySort[(nodeNo * 2) + n];

                    float scaleX = 1f;
                    float posX = 0f;
                    if (!TORTELIO_Manager.ytFlag)
                    {
                        this.nodeYtBtn[n].SetActive(false);
                        if (this.nodeText[n].text.Length == 14)
                        {
                            scaleX = 0.85f;
                        }
                        else if (this.nodeText[n].text.Length == 13)
                        {
                            scaleX = 0.90f;
                        }
                    }
                    else
                    {
                        this.nodeYtBtn[n].SetActive(true);
                        // Sort mode 1 makes the link button read from the sorted URL array,
                        // matching the sorted name array shown here.
                        this.tortelioYtBtnCs[n].ModeNoSet((nodeNo * 2) + n, 1);

                        posX = -22f;
                        if (this.nodeText[n].text.Length == 14)
                        {
                            scaleX = 0.72f;
                        }
                        else if (this.nodeText[n].text.Length == 13)
                        {
                            scaleX = 0.78f;
                        }
                        else if (this.nodeText[n].text.Length == 12)
                        {
                            scaleX = 0.85f;
                        }
                        else if (this.nodeText[n].text.Length == 11)
                        {
                            scaleX = 0.90f;
                        }
                    }

                    this.nodeRect[n].localScale = new Vector2(scaleX, 1f);
                    this.nodeRect[n].localPosition = new Vector2(posX, 0f);
                }
            }
        }
    }
}
/// <summary>
/// Rebuilds the list in the requested order through the manager, then marks the pressed button as
/// selected.
/// </summary>
public class TORTELIO_SortBtn : MonoBehaviour
{
    public TORTELIO_Manager tortelioManaCs;
    public Sprite[] tortelioSortSpriteAry = new Sprite[2];
    public Image[] tortelioSortBtnImageAry = new Image[2];
    public MyAudio sound105;

    public void SortBtnPush(int value)
    {
        this.sound105.Play();
        this.tortelioManaCs.NodeSetReCall(value);
        // The pressed button gets sprite 0 and the other gets sprite 1. Any nonzero value is
        // handled like 1.
        if(value == 0)
        {
            this.tortelioSortBtnImageAry[0].sprite = this.tortelioSortSpriteAry[0];
            this.tortelioSortBtnImageAry[1].sprite = this.tortelioSortSpriteAry[1];
        }
        else
        {
            this.tortelioSortBtnImageAry[0].sprite = this.tortelioSortSpriteAry[1];
            this.tortelioSortBtnImageAry[1].sprite = this.tortelioSortSpriteAry[0];
        }
    }
}
public class TORTELIO_TitleBtn : MonoBehaviour
{
    public TORTELIO_Manager tortelioManaCs;
    public MyAudio sound105;

    /// <summary>
    /// Plays the click sound, then starts the manager's MoveIn.
    /// </summary>
    public void PushTitleTortelioBtn()
    {
        this.sound105.Play();
        this.tortelioManaCs.MoveIn();
    }
}
public class TORTELIO_YoutubeTest : MonoBehaviour
{

    /// <summary>
    /// Flips the shared link-button flag. Rows already on screen change only when DispSet runs
    /// again, for example through a sort button press.
    /// </summary>
    public void PushButton()
    {
        if(!TORTELIO_Manager.ytFlag)
        {
            TORTELIO_Manager.ytFlag = true;
        }
        else
        {
            TORTELIO_Manager.ytFlag = false;
        }
    }
}
public class TORTELIO_YtBtn : MonoBehaviour
{

    /// <summary>
    /// Both values default to 0 until ModeNoSet runs, so a press before that opens the stored-order
    /// URL of entry 0.
    /// </summary>
    int nodeNo;
    int nodeSort;

    /// <summary>
    /// Sort mode 0 reads the stored-order URL array and any other value reads the sorted one, in
    /// both cases at the entry index stored by ModeNoSet.
    /// </summary>
    public void PushYtBtn()
    {
        if (this.nodeSort == 0)
        {
            Debug.Log(this.nodeSort);
            Application.OpenURL(TORTELIO_Manager.tortelioURLAry[this.nodeNo]);
        }
        else
        {
            Debug.Log(this.nodeSort);
            Application.OpenURL(TORTELIO_Manager.tortelioURLArySort[this.nodeNo]);
        }

    }
    /// <summary>
    /// Called by TORTELIO_Node.DispSet with the global entry index (nodeNo * 2 + slot) and the
    /// current display order.
    /// </summary>
    public void ModeNoSet(int no, int sort)
    {
        this.nodeNo = no;
        this.nodeSort = sort;
    }
}
