using UnityEngine;

/// <summary>
/// Rare banner of scene 240 with the rare one's name; hidden until MoveIn.
/// </summary>
public class RareBar : MonoBehaviour {
	RectTransform thisRect;
	public UnityEngine.UI.Text nameText;

	void Start () {
		thisRect = GetComponent<RectTransform>();
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// 0 names the rare student, 1 the rare principal.
	/// </summary>
	public void MoveIn(int value){
		if(value == 0){
			nameText.text = RareSetoObj.rareSetoNameAry[Stc.rareSetoNo];
		}
		else{
			nameText.text = RareKochoObj.rareKochoNameAry[Stc.rareKochoNo];
		}
		this.gameObject.SetActive(true);
		// Slides in from the right edge.
		thisRect.localPosition = new Vector3(800f, thisRect.localPosition.y, 0f);
		iTween.MoveTo(this.gameObject, iTween.Hash("x", 0, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.linear));
	}

	public void Close(){
		this.gameObject.SetActive(false);
	}
}
