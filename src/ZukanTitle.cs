/*
 * Shows the title bar for the mode in Stc.zukanModeKey, so a panel's MoveIn must set the key
 * first. MoveIn picks the sprite and subtitle by key and slides the bar from y 700 to 440 in 0.3
 * seconds. MoveInEnd then reveals the buttons, turns off noTouchBtn and starts the button
 * animation for the same key.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZukanTitle : MonoBehaviour
{
	//コンポーネント保存用
	RectTransform thisRect;
	Image thisImg;
	public GameObject noTouchBtn;
	public GameObject btnsObj;
	public GameObject btnBack;

	public ZukanButtons zukanButtonsCs;

	//モード表示用
	public Sprite[] titleSpriteAry=new Sprite[4];
	public Text titleText;

	void Start()
	{
		thisRect=GetComponent<RectTransform>();
		thisImg=GetComponent<Image>();
		this.gameObject.SetActive(false);
	}
	
	public void MoveIn()
	{
		this.gameObject.SetActive(true);
		// The key indexes the four-entry sprite array, so it must be 0 to 3.
		thisImg.sprite=titleSpriteAry[Stc.zukanModeKey];

		// Key 0 keeps this default text.
		string dispString="人気の校長を目指そう！";
		if (Stc.zukanModeKey==1)
		{
			dispString="貧血から生徒を守れ！";
		}
		else if (Stc.zukanModeKey==2)
		{
			dispString="たまに出現するよ！";
		}
		else if (Stc.zukanModeKey==3)
		{
			dispString="特殊なキーワードで出現！";
		}
		
		titleText.text=dispString;

		thisRect.localPosition=new Vector3(0,700,0);
		iTween.MoveTo(this.gameObject,iTween.Hash(
			"x",0,
			"y",440,
			"islocal",true,
			"time",0.3f,
			"easetype",iTween.EaseType.linear,
			"oncomplete","MoveInEnd",
			"oncompletetarget",this.gameObject
			));
	}
	
	public void MoveInEnd()
	{
		btnsObj.SetActive(true);
		btnBack.SetActive(true);

		noTouchBtn.SetActive(false);

		zukanButtonsCs.AnimeStart(Stc.zukanModeKey);
	}
	
	public void Close()
	{
		this.gameObject.SetActive(false);
	}
}
