/*
 * Fills and animates 16 rank slots. Start caches the panel's RectTransform and each label's, hides
 * the panel and places it at y -60. Setting reads Stc.zukanRankGetAry per slot: 1 shows the slot's
 * own sprites and its Stc.kochoRankAry text, and any other value shows placeholders with "？？？".
 * MoveIn sets Stc.zukanModeKey to 0, which ZukanTitle reads, and scales the panel up from zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZukanRanks : MonoBehaviour
{
	//コンポーネント保存用
	RectTransform thisRect;
	public GameObject[] RankLabelObjAry = new GameObject[16];
	RectTransform[] RankLabelRectAry = new RectTransform[16];
	public Image[] labelImageAry = new Image[16];
	public Image[] kochozoImgAry = new Image[16];
	public RectTransform[] textRectAry = new RectTransform[16];
	public Text[] kochozoTextAry = new Text[16];
	public Sprite kochoZoSpritNone;
	public Sprite LabelSprit;
	public Sprite LabelSpritNone;
	public Sprite[] kochozoSpriteAry = new Sprite[16];
	public RectTransform lastKochozoRect;
	
	void Start()
	{
		thisRect=GetComponent<RectTransform>();

		for (int i=0;i<RankLabelObjAry.Length;i++)
		{
			RankLabelRectAry[i]=RankLabelObjAry[i].GetComponent<RectTransform>();
		}
		this.gameObject.SetActive(false);
		thisRect.localPosition=new Vector2(0, -60.0f);
	}
	
	public void Setting()
	{
		for (int i=0;i<16;i++)
		{
			if (Stc.zukanRankGetAry[i]==1)
			{
				labelImageAry[i].sprite=LabelSprit;
				kochozoImgAry[i].sprite=kochozoSpriteAry[i];
				kochozoTextAry[i].text=Stc.kochoRankAry[i];
				
				// Slots 5, 7, 8 and 15 get narrower text widths of 0.8, 0.9, 0.8 and 0.7, and
				// every other unlocked slot is set back to 1.
				if (i==5)
				{
					textRectAry[i].localScale=new Vector2(0.8f,1.0f);
				}
				else if (i==7)
				{
					textRectAry[i].localScale=new Vector2(0.9f,1.0f);
				}
				else if (i==8)
				{
					textRectAry[i].localScale=new Vector2(0.8f,1.0f);
				}
				else if (i==15)
				{
					textRectAry[i].localScale=new Vector2(0.7f,1.0f);
				}
				else
				{
					textRectAry[i].localScale=new Vector2(1.0f,1.0f);
				}
				

				
				// Slot 15 alone also resizes lastKochozoRect to 200 by 74 and turns it 77 degrees.
				if (i==15)
				{
					lastKochozoRect.sizeDelta=new Vector2(200,74);
					lastKochozoRect.localEulerAngles=new Vector3(0,0,77);
				}
			}
			else
			{
				labelImageAry[i].sprite=LabelSpritNone;
				kochozoImgAry[i].sprite=kochoZoSpritNone;
				kochozoTextAry[i].text="？？？";
				textRectAry[i].localScale=new Vector2(1.0f,1.0f);
			}
		}
	}
	
	public void MoveIn()
	{
		Stc.zukanModeKey=0;
		
		// Scale is zeroed before activating so the panel never appears at full size before the
		// tween begins.
		thisRect.localScale =new Vector2(0.0f,0.0f);
		this.gameObject.SetActive(true);
		
		// Over 0.2 seconds MoveInUpdate receives values from 0 to 1 and applies each as a uniform
		// scale, so it is 0.5 halfway through.
		iTween.ValueTo(this.gameObject,iTween.Hash(
			"from",0,
			"to",1,
			"time",0.2f,
			"easetype",iTween.EaseType.linear,
			"onupdate","MoveInUpdate",
			"onupdatetarget",this.gameObject,
			"oncomplete","MoveInEnd",
			"oncompletetarget",this.gameObject
			));
	}
	
	void MoveInUpdate(float value)
	{
		thisRect.localScale =new Vector2(value,value);
	}
	
	void MoveInEnd()
	{
	}

	public void Close()
	{
		this.gameObject.SetActive(false);
	}


}
