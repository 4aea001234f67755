/*
 * Darkens the screen with a black panel after the play ends. FadeIn waits 0.5 s, then raises alpha
 * from 0 to 1 over 2.3 s, hiding the skip button once alpha passes 0.8. FadeInStop cuts the rest
 * of the fade to 0.2 s from the current alpha. Both paths end in SkipButtonEvent and FadeFainal.
 * FadeFainal brings in the time text, sets the sky if the skybox is active, scores by sex, sets
 * setoSetKey to 2 and stops the effect for eventKey 4 or 102.
 */
using UnityEngine;

public class ScoreTimeFade : MonoBehaviour {
	
	
	public GameObject skyBox;
	public SkyManager skyManaCs;
	
	UnityEngine.UI.Image thisPanel;
	public GameObject skipBtn;
	
	public TimeTextMove ttmCs;
	public PlaySet250Anime pa250Cs;
	public PlayAnimeCon aniCon;
	public Danjyo djCs;
	bool skipFlag;
	float alp;

	public PlaySet240Anime ps240Cs;
	
	
	void Start () {
		thisPanel = this.GetComponent<UnityEngine.UI.Image>();
	}
	
	public void FadeIn () {
		this.gameObject.SetActive(true);
		
		skipFlag = false;
		
		alp = 0;
		iTween.ValueTo(gameObject, iTween.Hash("from", alp, "to", 1, "time", 2.3f, "easetype", iTween.EaseType.linear, "delay", 0.5f,
		                                       "onupdate", "FadeInUpdate", "onupdatetarget", this.gameObject,
		                                       "oncomplete", "FadeInEnd", "oncompletetarget", this.gameObject ));
	}
	
	void FadeInUpdate (float value) {
		// alp keeps the current alpha so FadeInStop can continue from it without a jump.
		alp = value;
		thisPanel.color = new Color(0, 0, 0, value);
		
		// skipFlag makes the button hide only once per FadeIn.
		if(value > 0.8f && !skipFlag){
			skipFlag = true;
			
			skipBtn.SetActive(false);
		}
	}
	
	void FadeInEnd () {
		aniCon.SkipButtonEvent();
		FadeFainal();
	}
	
	
	
	public void FadeInStop () {
		// Stopping the running fade first keeps FadeInEnd from firing as well as FadeInStopEnd.
		iTween.Stop(this.gameObject);
		
		iTween.ValueTo(gameObject, iTween.Hash("from", alp, "to", 1, "time", 0.2f, "easetype", iTween.EaseType.linear,
		                                       "onupdate", "FadeInStopUpdate", "onupdatetarget", this.gameObject,
		                                       "oncomplete", "FadeInStopEnd", "oncompletetarget", this.gameObject ));
	}
	
	void FadeInStopUpdate (float value) {
		thisPanel.color = new Color(0, 0, 0, value);
	}
	
	void FadeInStopEnd () {
		aniCon.SkipButtonEvent();
		FadeFainal();
	}
	
	
	void FadeFainal () {
		ttmCs.MoveIn();
		
		if(skyBox.activeSelf){
			skyManaCs.SkySet();
		}
		
		djCs.DanjyoScore();
		
		Stc.setoSetKey = 2;


		if(Stc.eventKey == 4){
			//ざわざわ停止
			ps240Cs.Event_ZawazawaStop();
		}
		if(Stc.eventKey == 102){
			//ゴゴゴ
			ps240Cs.Event_GogogoStop();
		}
	}


}
