/*
 * Moves the game into and out of the collection screen with fades through black on a full-screen
 * panel. Each transition raises the panel's alpha from 0 to 1 over 0.6 s, switches cameras, views
 * and flags while the screen is black, then lowers the alpha back to 0 over 0.3 s. iTween
 * oncomplete callbacks chain the steps, so entry and exit each run as four methods in a fixed
 * order. On entry the three collection views are prepared and ranks and title move in; on exit the
 * open view is closed, the rare-item objects are destroyed and the main camera and canvas return.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZukanCanvas : MonoBehaviour {
	public GameObject backGround;
	public GameObject noTouchPanelObj;
	public GameObject tCanvas;
	public GameObject mainCamBox;
	public GameObject zukanCamBox;
	Image ntpImg;
	public ZukanRanks zukanRanksCs;
	public ZukanSeizon zukanSeizonCs;
	public ZukanTitle zukanTitleCs;
	public ZukanRareScrollView zukanRareSvCs;
	public GameObject zukanBtnsObj;
	public GameObject zukanBackObj;

	public ADNW_Manager adnwManaCs;
	public GameObject gameBtnObj;

	public MyAudio sound200;
	public MyAudio sound201;
	public MyAudio sound202;
	
	/// <summary>
	/// The panel Image is fetched here, so a MoveIn or MoveOut before Start would fail in the fade
	/// callbacks.
	/// </summary>
	void Start () {
		ntpImg = noTouchPanelObj.GetComponent<Image>();
	}
	
	public void MoveIn(){
		// Stc flags and CamMainBox.flagNo are switched before the fade starts. MoveOutEnd2
		// restores them to the opposite values.
		Stc.mvadZukanKey = true;
		Stc.mvadPlayKey = false;
		CamMainBox.flagNo=0;
				
		tCanvas.SetActive(false);
		noTouchPanelObj.SetActive(true);
		// The panel is activated before its fade, and it stays active after entry. Only
		// MoveOutEnd2 deactivates it.
		iTween.ValueTo(noTouchPanelObj, iTween.Hash("from",0, "to",1, "time",0.6f, "easetype",iTween.EaseType.linear, 
		                                            "onupdate","MoveInUpdate", "onupdatetarget",gameObject, "oncomplete","MoveInEnd", "oncompletetarget",gameObject));
	}
	void MoveInUpdate(float value){
		ntpImg.color = new Color(0, 0, 0, value);
	}
	/// <summary>
	/// Runs once the panel is fully black. It swaps cameras and prepares all three views out of
	/// sight, then starts the fade back.
	/// </summary>
	void MoveInEnd(){
		backGround.SetActive(true);
		mainCamBox.SetActive(false);
		zukanCamBox.SetActive(true);
		zukanRanksCs.Setting();
		zukanSeizonCs.Setting();
		zukanRareSvCs.Setting();
		MoveInFinish();
	}

	void MoveInFinish(){
		iTween.ValueTo(noTouchPanelObj, iTween.Hash("from",1, "to",0, "time",0.3f, "easetype",iTween.EaseType.linear, 
		                                            "onupdate","MoveInUpdate2", "onupdatetarget",gameObject, "oncomplete","MoveInEnd2", "oncompletetarget",gameObject));
	}
	void MoveInUpdate2(float value){
		ntpImg.color = new Color(0, 0, 0, value);
	}
	/// <summary>
	/// After the reveal, ranks (mode 0) is moved in as the first view along with the title, and the
	/// ad with argument 1 is shown. MoveOut hides that ad first.
	/// </summary>
	void MoveInEnd2(){
		zukanRanksCs.MoveIn();
		zukanTitleCs.MoveIn();
		adnwManaCs.ShowCustomSizeAdCall(1);
	}

	public void MoveOut(){
		adnwManaCs.HideCustomSizeAdCall(1);
		// Plays one of three sounds chosen by Stc.soundBgmFlag (1 to 3), only when Stc.moveSound
		// is set. The flag is cleared first, so it plays at most once per setting.
		if(Stc.moveSound==true){
			Stc.moveSound=false;
			if(Stc.soundBgmFlag==1){
				sound200.Play();
			}else if(Stc.soundBgmFlag==2){
				sound201.Play();
			}else if(Stc.soundBgmFlag==3){
				sound202.Play();
			}
		}
		noTouchPanelObj.SetActive(true);
		zukanBackObj.SetActive(false);
		zukanBtnsObj.SetActive(false);
		iTween.ValueTo(noTouchPanelObj, iTween.Hash("from",0, "to",1, "time",0.6f, "easetype",iTween.EaseType.linear, 
		                                            "onupdate","MoveOutUpdate", "onupdatetarget",gameObject, "oncomplete","MoveOutEnd", "oncompletetarget",gameObject));
	}
	void MoveOutUpdate(float value){
		ntpImg.color = new Color(0, 0, 0, value);
	}
	void MoveOutEnd(){
		zukanTitleCs.Close();
		if(Stc.zukanModeKey==0){
			zukanRanksCs.Close();
		}else if(Stc.zukanModeKey==1){
			zukanSeizonCs.Close();
		}else if(Stc.zukanModeKey==2){
			zukanRareSvCs.Close(2);
		}else if(Stc.zukanModeKey==3){
			zukanRareSvCs.Close(3);
		}
		// 9 matches none of the view modes, so a later select press treats no view as open.
		Stc.zukanModeKey = 9;
		
		// Destroys the first rareSetoMax and rareKochoMax entries of the scroll view's static
		// arrays. The arrays themselves keep their length.
		for(int i=0; i<Stc.rareSetoMax; i++){
			Destroy(ZukanRareScrollView.zSetoObjAry[i]);
		}
		for(int i=0; i<Stc.rareKochoMax; i++){
			Destroy(ZukanRareScrollView.zKochoObjAry[i]);
		}
		
		backGround.SetActive(false);
		mainCamBox.SetActive(true);
		zukanCamBox.SetActive(false);
		MoveOutFinish();
	}

	void MoveOutFinish(){
		iTween.ValueTo(noTouchPanelObj, iTween.Hash("from",1, "to",0, "time",0.3f, "easetype",iTween.EaseType.linear, 
		                                            "onupdate","MoveOutUpdate2", "onupdatetarget",gameObject, "oncomplete","MoveOutEnd2", "oncompletetarget",gameObject));
	}
	void MoveOutUpdate2(float value){
		ntpImg.color = new Color(0, 0, 0, value);
	}
	/// <summary>
	/// Reverses the flags set in MoveIn, shows the main canvas again and removes the panel.
	/// </summary>
	void MoveOutEnd2(){
		Stc.mvadZukanKey = false;
		Stc.mvadPlayKey = true;
		CamMainBox.flagNo=2;
		
		tCanvas.SetActive(true);
		
		noTouchPanelObj.SetActive(false);

		// RuntimePlatform.Android's name is compared as a string, so gameBtnObj is reactivated
		// only on Android builds.
		if(Application.platform.ToString()=="Android"){
			gameBtnObj.SetActive(true);
		}
	}
	
}
