using UnityEngine;

/// <summary>
/// Result rank: name, stars and statue for Stc.rankNo. The rank and the survival band are recorded
/// here for the collection book.
/// </summary>
public class RankBoard : MonoBehaviour {
	RectTransform thisRect;
	public GameObject rankNameObj;
	public UnityEngine.UI.Text rankNameText;
	public StarGroup starGroupCs;
	public KochoZo kochoZoCs;

	void Start () {
		thisRect = GetComponent<RectTransform>();
		// Collapsed until MoveIn; it stays active so the statue (KochoZo) gets its Start.
		thisRect.localScale = new Vector3(0f, 0f, 1f);
	}

	public void MoveIn(){
		rankNameText.text = Stc.kochoRankAry[Stc.rankNo];
		starGroupCs.StarActiveSetting(Stc.rankNo);
		kochoZoCs.KochoZoImage(Stc.rankNo);

		//--図鑑に記録--
		Stc.zukanRankGetAry[Stc.rankNo] = 1;
		Stc.zukanSeizonGetAry[IkiRabel.ikiLabelNo] = 1;

		this.gameObject.SetActive(true);
		rankNameObj.SetActive(true);
		// Pops in from zero scale, as the other result panels do.
		thisRect.localScale = new Vector3(0f, 0f, 1f);
		iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1, "y", 1, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.easeOutBack));
	}

	public void Close(){
		this.gameObject.SetActive(false);
		rankNameObj.SetActive(false);
	}
}
