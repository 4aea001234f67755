/*
 * Sets this image to one of sixteen sprites chosen by an index from 0 to 15, also setting its size
 * and tilt. Start must have run first, since it caches the RectTransform and Image. A value
 * outside 0-15 keeps the current sprite but still gets the 74 by 200 size and -13 degree tilt.
 */
using UnityEngine;
using UnityEngine.UI;

public class KochoZo : MonoBehaviour
{
    public Sprite kc100;
    public Sprite kc101;
    public Sprite kc102;
    public Sprite kc103;
    public Sprite kc104;
    public Sprite kc105;
    public Sprite kc106;
    public Sprite kc107;
    public Sprite kc108;
    public Sprite kc109;
    public Sprite kc110;
    public Sprite kc111;
    public Sprite kc112;
    public Sprite kc113;
    public Sprite kc114;
    public Sprite kc115;
    Image zoimg;
    private RectTransform thisRect;

    void Start()
    {
        thisRect = GetComponent<RectTransform>();
        zoimg = GetComponent<Image>();
    }

    public void KochoZoImage(int value)
    {
        // Index 15 gets a 200 by 74 box turned to 77 degrees; all others get 74 by 200 at -13
        // degrees, which is the same box turned 90 degrees less.
        if (value == 15)
        {
            thisRect.sizeDelta = new Vector2(200f, 74f);
            thisRect.localEulerAngles = new Vector3(0f, 0f, 77f);
        }
        else
        {
            thisRect.sizeDelta = new Vector2(74f, 200f);
            thisRect.localEulerAngles = new Vector3(0f, 0f, -13f);
        }

        // Each if is tested separately; exactly one matches for 0 to 15, e.g. 7 selects kc107.
        if (value == 0)
        {
            zoimg.sprite = kc100;
        }
        if (value == 1)
        {
            zoimg.sprite = kc101;
        }
        if (value == 2)
        {
            zoimg.sprite = kc102;
        }
        if (value == 3)
        {
            zoimg.sprite = kc103;
        }
        if (value == 4)
        {
            zoimg.sprite = kc104;
        }
        if (value == 5)
        {
            zoimg.sprite = kc105;
        }
        if (value == 6)
        {
            zoimg.sprite = kc106;
        }
        if (value == 7)
        {
            zoimg.sprite = kc107;
        }
        if (value == 8)
        {
            zoimg.sprite = kc108;
        }
        if (value == 9)
        {
            zoimg.sprite = kc109;
        }
        if (value == 10)
        {
            zoimg.sprite = kc110;
        }
        if (value == 11)
        {
            zoimg.sprite = kc111;
        }
        if (value == 12)
        {
            zoimg.sprite = kc112;
        }
        if (value == 13)
        {
            zoimg.sprite = kc113;
        }
        if (value == 14)
        {
            zoimg.sprite = kc114;
        }
        if (value == 15)
        {
            zoimg.sprite = kc115;
        }
    }
}
