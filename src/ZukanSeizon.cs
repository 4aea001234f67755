/*
 * Fills and animates seven labels with the same show-and-scale pattern as the rank panel. Start
 * caches components, hides the panel and centres it. Setting reads Stc.zukanSeizonGetAry: 1 gives
 * a slot its own sprite, white text and a black outline, and any other value gives the shared none
 * sprite, grey text and a light grey outline. MoveIn sets Stc.zukanModeKey to 1 and grows the
 * panel from zero scale over 0.2 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZukanSeizon : MonoBehaviour
{
	public static int[] zukanSeizonCompAry=new int[7];

	//コンポーネント保存用
	RectTransform thisRect;
	public GameObject[] seizonLabelObjAry=new GameObject[7];
	RectTransform[] seizonLabelRectAry=new RectTransform[7];
	public Image[] seizonLabelImgAry=new Image[7];
	public Text[] seizonTextImg=new Text[7];
	public Outline[] seizonLabelOutlineAry=new Outline[7];
	public Sprite[] labelSpriteAry=new Sprite[7];
	public Sprite labelSpriteNone;

	void Start()
	{
		thisRect=GetComponent<RectTransform>();
		
		for (int i=0;i<seizonLabelObjAry.Length;i++)
		{
			seizonLabelRectAry[i]=seizonLabelObjAry[i].GetComponent<RectTransform>();
		}
		this.gameObject.SetActive(false);
		thisRect.localPosition=new Vector2(0, 0);
	}
	
	public void Setting()
	{
		for (int i=0;i<7;i++)
		{
			if (Stc.zukanSeizonGetAry[i]==1)
			{
				seizonLabelImgAry[i].sprite=labelSpriteAry[i];

				seizonTextImg[i].color=new Color(1.0f,1.0f,1.0f,1.0f);
				seizonLabelOutlineAry[i].effectColor=new Color(0,0,0,1);
			}
			else
			{
				seizonLabelImgAry[i].sprite=labelSpriteNone;
				
				seizonTextImg[i].color=new Color(0.7f,0.7f,0.7f,1.0f);
				seizonLabelOutlineAry[i].effectColor=new Color(0.8f,0.8f,0.8f,1);
			}
		}
	}

	public void MoveIn()
	{
		// With key 1, ZukanTitle picks its second sprite and the matching subtitle.
		Stc.zukanModeKey=1;
		
		thisRect.localScale =new Vector2(0.0f,0.0f);
		this.gameObject.SetActive(true);
		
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
