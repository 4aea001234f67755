/*
 * Shows the popup for the change in Stc.setoPlus. A negative value gets red tinting, a "decreased"
 * message and SetoGroupB with the count made positive. Zero or a positive value gets SetoGroupA
 * and an "increased" message. MoveIn starts the panel at half scale and tweens it to full size,
 * and Close parks it off screen and hides both groups. Start must run before MoveIn, because
 * MoveIn uses the cached components.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetoPlus : MonoBehaviour {
	RectTransform thisRect;

	public Text numText;
	public Outline numTextOut;
	public Text plusText;

	public GameObject SetoGroupA;
	PlusSetoGroup psgACs;

	public GameObject SetoGroupB;
	PlusSetoGroup psgBCs;

	public GameObject kaifukuBtn;

	void Start () {
		thisRect=GetComponent<RectTransform>();
		psgACs=SetoGroupA.GetComponent<PlusSetoGroup>();
		psgBCs=SetoGroupB.GetComponent<PlusSetoGroup>();
	}

	public void MoveIn(){
		string dispStr;
		string dispStrB;

		if(Stc.setoPlus<0){
			dispStr= Stc.setoPlus.ToString();
			// With setoPlus -3, for example, dispStr is "-3" and minusNum is 3, which is passed to
			// SetoGroupB.
			int minusNum=Stc.setoPlus*-1;
			dispStrB= minusNum.ToString()+"人減りました";

			numTextOut.effectColor=new Color(0.75f, 0.01f, 0.09f, 1f);
			plusText.color=new Color(0.75f, 0.01f, 0.09f, 1f);
 		
			SetoGroupB.SetActive(true);
			psgBCs.SetoActive(minusNum);

		}else{
			// Zero takes this branch and shows "+0".
			dispStr="+"+Stc.setoPlus.ToString();
			dispStrB=Stc.setoPlus.ToString()+"人増えました";

			numTextOut.effectColor=new Color(0.03f, 0.22f, 0.59f, 1f);
			plusText.color=new Color(0.15f, 0.15f, 0.15f, 1f);

			SetoGroupA.SetActive(true);
			psgACs.SetoActive(Stc.setoPlus);
		}

		numText.text=dispStr;

		plusText.text=dispStrB;

		thisRect.localScale=new Vector3(0.5f,0.5f,0f);
		thisRect.localPosition=new Vector3(-150f,-175f,0f);

		iTween.ScaleTo(gameObject,iTween.Hash("x",1,"y",1,"islocal",true,"time",0.2f,"easetype",iTween.EaseType.easeOutBack));
	}

	public void Close(){
		// The panel is moved to x -800 and left active, not disabled.
		thisRect.localPosition=new Vector3(-800f,-175f,0f);

		SetoGroupA.SetActive(false);
		SetoGroupB.SetActive(false);
	}
}
