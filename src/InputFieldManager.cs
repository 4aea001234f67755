/*
 * Watches an input field's focus each frame and switches the screen between an editing layout and
 * a normal layout, then checks the text when editing ends. Update calls InsertOn once when the
 * field gains focus and InsertOff once when focus is lost; the paired flags stop repeats.
 * InsertOff restores hidden objects, places the clear and retry buttons and runs
 * fieldWordCheckStart, which stores a result code in the static checkNo and shows or hides the
 * MenuFukidashi bubble. The character counter refreshes on every text change and every check.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

public class InputFieldManager : MonoBehaviour
{
    public RectTransform cvRect;
    public GameObject bmBackGm;
    public GameObject bmGo;
    private GameObject select;
    /// <summary>
    /// These flags record whether InsertOn or InsertOff ran last, so Update calls each only on a
    /// change; both start false, so the first frame with nothing selected runs InsertOff.
    /// </summary>
    private bool insertOffFlag;
    private bool insertOnFlag;
    private RectTransform rectTrs;

    public static bool inputFirstFlag;
    private InputField inputText;
    /// <summary>
    /// Result of the last check: 0 none of the others, 1 only whitespace, 2 UTF-8 bytes include 0A
    /// (line feed), 3 empty, 4 longer than 15, 9 not yet decided.
    /// </summary>
    public static int checkNo = 9;
    public Text txtm;
    public Text txtColor;
    public RectTransform clearRect;
    public RectTransform retryRect;

    /// <summary>
    /// False until the first InsertOff, so that first call keeps retry at its upper position even
    /// when Stc.lastText is set.
    /// </summary>
    private bool startRetryFlag;

    public MenuFukidashi mfCs;

    private float scw;
    private float sch;

    private void Start()
    {
        rectTrs = GetComponent<RectTransform>();
        inputText = GetComponent<InputField>();
    }

    void Update()
    {
        if (!Stc.noTextCheckFlag)
        {
            select = EventSystem.current.currentSelectedGameObject;

            // In the Windows editor only the selected object is tested; the touch keyboard state
            // is ignored.
            if (Application.platform.ToString() == "WindowsEditor")
            {
                if (select == null)
                {
                    if (!insertOffFlag)
                    {
                        InsertOff();
                    }
                }
                else
                {
                    if (select.name == "InputField" && !insertOnFlag)
                    {
                        InsertOn();
                    }
                }
                return;
            }

            // On devices editing needs both a selection and a visible touch keyboard; losing
            // either switches to the normal layout.
            if (select == null || !TouchScreenKeyboard.visible)
            {
                if (!insertOffFlag)
                {
                    InsertOff();
                }
            }
            else
            {
                if (select.name == "InputField" || TouchScreenKeyboard.visible)
                {
                    if (!insertOnFlag)
                    {
                        InsertOn();
                    }
                }
            }
        }
    }

    void InsertOn()
    {
        insertOnFlag = true;
        insertOffFlag = false;
        bmBackGm.SetActive(false);
        bmGo.SetActive(false);

        clearRect.anchoredPosition = new Vector2(230f,100f);
        retryRect.anchoredPosition = new Vector2(230f,100f);

		mfCs.FukidashiOut();

        inputFirstFlag = true;
    }


    private void InsertOff()
    {
        insertOnFlag = false;
        insertOffFlag = true;
        bmBackGm.SetActive(true);
        bmGo.SetActive(true);

        // Retry drops to y -150 only with a previous text and after the first InsertOff; clear
        // drops there only when the field has text.
        if (Stc.lastText != string.Empty && startRetryFlag)
        {
            retryRect.anchoredPosition = new Vector2(60f, -150f);
        }
        else
        {
            retryRect.anchoredPosition = new Vector2(60f, 100f);
        }
        startRetryFlag = true;

        if (inputText.text.Length > 0)
        {
            clearRect.anchoredPosition = new Vector2(230f, -150f);
        }
        else
        {
            clearRect.anchoredPosition = new Vector2(230f, 100f);
        }

        fieldWordCheckStart();
    }

    public void InputTextIn()
    {
        MojiCount();
    }

    public void InputTextOut()
    {
        InsertOff();
    }

    public void Move(float x,float y,float z,int status)
    {
        scw = cvRect.sizeDelta.x;
        sch = cvRect.sizeDelta.y;

        // Turns the anchorMax point into coordinates from the canvas centre and adds the offset;
        // e.g. a 640-wide canvas with anchorMax.x 1 gives 640 - 320 = 320, so x 10 moves to 330.
        float ax = scw * rectTrs.anchorMax.x - scw * 0.5f;
        float ay = sch * rectTrs.anchorMax.y - sch * 0.5f;

		iTween.MoveTo(this.gameObject, iTween.Hash("x", ax + x, "y", ay + y, "z", 0, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.linear));

        // Status 1 re-runs the check after the move, but only when the field has text.
        if (status == 1)
        {
            if (inputText.text.Length > 0)
            {
                fieldWordCheckStart();
            }
        }
    }

    public void AndroidCheck()
    {
        inputFirstFlag = true;
        fieldWordCheckStart();
    }

    public void fieldWordCheckStart()
    {

        MojiCount();

        // Nothing is checked until InsertOn or AndroidCheck sets inputFirstFlag; the counter above
        // still updates.
        if(!inputFirstFlag)
        {
            return;
        }

        checkNo = 9;

        if (inputText.text.Length > 0)
	    {
	        int spaceCnt = 0;
	        for (int i=0; i < inputText.text.Length; i++)
	        {
	            if (Char.IsWhiteSpace(inputText.text,i))
	            {
	                spaceCnt++;
	            }
	        }
	        // Whitespace-only text, e.g. three spaces counting 3 of 3, gets code 1, which every
	        // later branch leaves in place.
	        if (spaceCnt == inputText.text.Length)
	        {
	            checkNo = 1;
	        }
	    }
        int mondaiji = utr8test();		
		
		// Branch order sets priority: a line feed beats empty or too long, so a 20-character text
		// with a line feed gets 2, not 4.
		if( mondaiji > -1 && checkNo != 1)
		{
            checkNo = 2;
		}
        else if (inputText.text.Length == 0 && checkNo != 1)
		{
            checkNo = 3;
		}
        else if (inputText.text.Length > 15 && checkNo != 1)
        {
            checkNo = 4;
        }
        else if(checkNo != 1)
		{
			checkNo = 0;
		}

        // Only code 4 shows the bubble; every other code hides it.
        if(checkNo == 4)
        {
            mfCs.FukidashiIn(checkNo);
        }
		else
		{
            mfCs.FukidashiOut();
		}
    }

    private void MojiCount()
    {
        // Shows length over 15 and turns red above 15, e.g. 16 characters reads 16 in red; length
        // counts UTF-16 units.
        txtm.text = inputText.text.Length.ToString() + "/15文字";
        if (inputText.text.Length > 15)
        {
            txtm.color = new Color(0.9f, 0f, 0f, 1f);
        }
        else
        {
            txtm.color = new Color(0.2f, 0.2f, 0.2f, 1f);
        }
    }


    private int utr8test()
    {
        // Stores the text's UTF-8 bytes as hyphen-separated hex in Stc.utf8Text and returns where
        // the first 0A starts, or -1; hyphens keep 0A from matching across two bytes.
        byte[] utf8 = System.Text.Encoding.UTF8.GetBytes(inputText.text);
        Stc.utf8Text = BitConverter.ToString(utf8);

        int startn;
        startn = Stc.utf8Text.IndexOf("0A");
        return startn;
    }
}
