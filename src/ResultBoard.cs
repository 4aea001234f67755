/*
 * Runs the result screen as a timed chain. ScoreSet writes the title and stat texts and slides the
 * board and title in. It then queues Invoke calls at running offsets in tm: label, score panels,
 * total count-up, rank board with save, and finally the static btnDispFlag. SetoPlusDisp hides the
 * save label and may show the plus panel; btnDisp then brings in the buttons, starts the camera
 * spin through camRotFlagNo, restores the music and requests an ad. ObjectSyoki and DateSyoki put
 * every piece and shared value back for the next round.
 */
using UnityEngine;

public class ResultBoard : MonoBehaviour {
	
	
	RectTransform thisRect;
	public GameObject titleObj;
	RectTransform titleRect;

	public IkiRabel IkiRabelCs;
	public ScoreMiniMove smmCs100, smmCs200, smmCs300, smmCs400;
	public RankBoard rankBoardCs;
	public SetoPlus spCs;
	public BtnResultMirror mirrorCs;
	public BtnResultBack backCs;
	public GameObject tortelioColectionBtn;
	public RectTransform mini400Rect;
	public SaveAndLoad saveLoadCs;
	public GameObject noTouch;

	public UnityEngine.UI.Text wadaiText;
	public UnityEngine.UI.Text totalText;
	public UnityEngine.UI.Text wariaiText;
	public UnityEngine.UI.Text timeHourText;
	public UnityEngine.UI.Text timeMinText;
	public UnityEngine.UI.Text setoIkiText;
	public UnityEngine.UI.Text setoTotalText;
	public TwitterCode twCs;
	public GameObject wadaiTopText;
	public BtnResultReview reviewCs;

	ScoreMas totalSc;
	float tm;

	public ClockCon ccCs;
	public GameObject ffBtn;

	public HighScore highScoreCs;

	public RareSetoObj rareSetoObjCs;
	public SkyManager skyManaCs;

	public RareKochoObj rareKochoObjCs;
	public GameObject kochoObj;

	bool plusFlag;
	public ReadLavel readLavelCs;
	public GameObject plusCutObj;

	public MyAudio sound107;
	public MyAudio sound109;
	public MyAudio sound110;
	public MyAudio sound111;
	public MyAudio sound112;
	public MyAudio sound113;
	public MyAudio sound121;
	public MyAudio sound200;
	public MyAudio sound201;
	public MyAudio sound202;

	public GameObject titleLogoObj;

	public GameObject kaifukuBtn;

	public GameObject ytFaceObj;

	// 広告管理スクリプトC#
	public ADNW_Manager adnwManaCs;

	public GameObject gameBtnObj;
	
	
	public YoutuberCs ytCs;

	public static bool btnDispFlag;

	/// <summary>
	/// Read by ResultRotation: 0 stops the spin, and 1 asks for a one-time camera placement, after
	/// which it becomes 2 and the spin continues. btnDisp sets it to 1 and DateSyoki sets it back
	/// to 0.
	/// </summary>
	public static int camRotFlagNo = 0;


	void Start () {
		thisRect = this.GetComponent<RectTransform>();
		titleRect = titleObj.GetComponent<RectTransform>();
		// The ScoreMas on this same object, used by ScoreTotalDisp to compute the score before
		// counting up.
		totalSc = this.GetComponent<ScoreMas>();
	}
	
	

	
	

	
	
	//--テスト用--
	 void TestSet () {
		
		Stc.nowText = "あめっちゃこわい四谷怪談";
		Stc.gobi1 = "の";
		Stc.seizonritsu = 99;
		Stc.nowScore = 192452;
		Stc.bonusSetoFlag = false;
		Stc.bonusKochoFlag = true;
		Stc.nowHour = 12;
		Stc.nowMin = 56;
		Stc.setoTotal = 256;
		Stc.setoIki = 88;
		Stc.rankNo = 15;
		Stc.setoPlus = -8;

		ScoreSet();
		
	}
	
	
	
	
	public void ScoreSet () {
		totalText.text = string.Empty;
		wadaiTopText.SetActive(false);
		
		// Only the endings "の" and "な" are kept before 話, and any other gobi1 is dropped. When the
		// text is longer than 11 characters, the ending moves to a second line. For example, a
		// 12-character text with "の" gives the text, a line break, then "の話".
		if(Stc.gobi1 == "の" || Stc.gobi1 == "な"){
			if(Stc.nowText.Length > 11){
				wadaiText.text = Stc.nowText + "\n" + Stc.gobi1 + "話";
			}
			else{
				wadaiText.text = Stc.nowText + Stc.gobi1 + "話";
			}
		}
		else{
			wadaiText.text = Stc.nowText + "話";
		}

		// Each Invoke delay is the running total in tm, so the later steps keep their order and
		// close up when an optional panel is skipped.
		tm = 0;
		
		MoveIn();
		TitleMoveIn();
		
		tm += 0.5f;
		Invoke("IkiRabelIn", tm);
		
		timeHourText.text = Stc.nowHour.ToString();
		timeMinText.text = Stc.nowMin.ToString();
		setoIkiText.text = Stc.setoIki.ToString();
		setoTotalText.text = Stc.setoTotal.ToString();
		wariaiText.text = "生存の性別: 男子" + Stc.wariaiA2 + "人 女子" + Stc.wariaiB2 + "人";

		tm += 1;
		Invoke("ScoreMiniIn100", tm);
		
		tm += 0.3f;
		Invoke("ScoreMiniIn200", tm);
		
		// Panels 300 and 400 get a time slot only when their bonus flag is set.
		if(Stc.bonusSetoFlag){
			tm += 0.3f;
			Invoke("ScoreMiniIn300", tm);
		}
		if(Stc.bonusKochoFlag){
			//--レア瀬戸がある場合は大きさが変わる--
			if(Stc.bonusSetoFlag){
				// The 400 panel sits at y -200 under a shown 300 panel, or at -160 in its place.
				mini400Rect.localPosition = new Vector3(mini400Rect.localPosition.x, -200, mini400Rect.localPosition.z);
			}
			else{
				mini400Rect.localPosition = new Vector3(mini400Rect.localPosition.x, -160, mini400Rect.localPosition.z);
			}

			tm += 0.3f;
			Invoke("ScoreMiniIn400", tm);
		}
		
		tm += 0.3f;
		Invoke("ScoreTotalDisp", tm);
		
		tm += 1f;
		Invoke("ScoreRankDisp", tm);
		
		// plusFlag decides in SetoPlusDisp whether the plus panel appears at all.
		plusFlag = false;
		if(Stc.setoPlus != 0){
			Stc.zogenFirstFlag = true;
			plusFlag = true;
		}
		
		// With both bonuses the steps fire at 0.5, 1.5, 1.8, 2.1, 2.4, 2.7, 3.7 and 5.2 s. With
		// neither bonus they fire at 0.5, 1.5, 1.8, 2.1, 3.1 and 4.6 s.
		tm += 1.5f;
		Invoke("PlusDispSaveCheck", tm);

	}


	
	public void MoveIn(){
		sound107.Play();
		
		thisRect.localPosition = new Vector3 (-800, 100, 0);
		iTween.MoveTo(this.gameObject, iTween.Hash("x", 0, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
	}
	
	public void TitleMoveIn(){
		titleRect.localPosition = new Vector3 (800, 380, 0);
		iTween.MoveTo(titleObj, iTween.Hash("x", 0, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
	}
	
	void IkiRabelIn(){
		IkiRabelCs.MoveIn();//107
		sound107.Play();
	}
	
	void ScoreMiniIn100(){
		smmCs100.MoveIn();
		sound109.Play();
	}
	void ScoreMiniIn200(){
		smmCs200.MoveIn();
		sound109.Play();
	}
	
	void ScoreMiniIn300(){
		smmCs300.MoveIn();
		sound109.Play();
	}
	
	void ScoreMiniIn400(){
		smmCs400.MoveIn();
		sound109.Play();
	}
	
	
	
	
	void ScoreTotalDisp () {
		// MakeTotalScore overwrites Stc.nowScore with the clamped score before the tween reads it
		// as its target.
		totalSc.MakeTotalScore();
		
		iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", Stc.nowScore, "time", 0.5f, "easetype", iTween.EaseType.linear,
		                                       "onupdate", "ScoreTotalDispUpdate", "onupdatetarget", this.gameObject,
		                                       "oncomplete", "ScoreTotalDispEnd", "oncompletetarget", this.gameObject ));
	}
	
	/// <summary>
	/// iTween hands over a float, and the cast drops the fraction so the count shows whole numbers.
	/// </summary>
	void ScoreTotalDispUpdate(float value){
		int plusNum =(int)value;
		
		totalText.text = plusNum.ToString();
	}
	
	void ScoreTotalDispEnd(){
		// The high score changes only on a strictly greater score.
		if(Stc.nowHighScore < Stc.nowScore){
			Stc.nowHighScore = Stc.nowScore;
			highScoreCs.MoveIn();
		}
		
		sound110.Play();
	}
	
	void ScoreRankDisp () {
		
		// A survival rate above 20 plays one sound and 20 or below plays the other.
		if(Stc.seizonritsu > 20){
			sound111.Play();
		}
		else{
			sound112.Play();
		}
		
		rankBoardCs.MoveIn();
		// The save runs at once, while the save label follows 0.8 s later.
		Invoke("ScoreRankDispSaveLavel", 0.8f);
		
		
		saveLoadCs.DataSave();
	}
	
	void ScoreRankDispSaveLavel(){
		readLavelCs.MoveIn();
	}
	
	void PlusDispSaveCheck () {
		// Only raises the shared flag. The buttons themselves come from SetoPlusDisp.
		btnDispFlag = true;
	}
	
	public void SetoPlusDisp () {
		//--セーブラベルを消す--
		readLavelCs.MoveOut();
		
		if(plusFlag){
			
			// muzogenFlag is consumed here, so the cut-in and its sound play once per flag set;
			// otherwise the plain sound plays.
			if(Stc.muzogenFlag){
				//--カットインを出す--
				plusCutObj.SetActive(true);
				
				Stc.muzogenFlag = false;
				
				sound121.Play();
			}
			else{
				sound113.Play();
			}
			
			spCs.MoveIn();
			
			// When the panel shows, the buttons follow 0.5 s later; otherwise they appear at once.
			Invoke("btnDisp", 0.5f);
		}
		else{
			btnDisp();
		}
	}
	
	void btnDisp () {
		TwitterCode.sceneResultFlag = true;
		camRotFlagNo = 1;
		// noTouch stays active for 0.3 s while the buttons move in, until NoTouchActiveFalse runs.
		noTouch.SetActive(true);

		Stc.noTextCheckFlag = true;
		
		mirrorCs.MoveIn();
		backCs.MoveIn();
		twCs.MoveIn();
		reviewCs.MoveIn();

		Invoke("NoTouchActiveFalse", 0.3f);
		
		//--BGMを戻す--
		if(Stc.soundBgmFlag == 1){
			sound200.FadePlay(1, 3);
		}
		else if(Stc.soundBgmFlag == 2){
			sound201.FadeVolume(1, 1, 3);
		}
		else if(Stc.soundBgmFlag == 3){
			sound202.FadePlay(1, 3);
		}

		// 広告プレハブの読込が成功したかチェック
		if (Stc.zokaiFlag && adnwManaCs.PreparedCheck ()) {
			kaifukuBtn.SetActive (true);
			MattaMove ();
		}



		adnwManaCs.ShowCustomSizeAdCall (1);
		
		GoogleAna();
	}
	
	void GoogleAna () {
		string hashKey = Stc.nowTextGobi + "話";
	}
	
	void NoTouchActiveFalse(){
		noTouch.SetActive(false);
	}
	
	void MattaMove(){
		// The ping-pong loop runs until ObjectSyoki calls iTween.Stop on the button.
		iTween.ScaleTo(kaifukuBtn, iTween.Hash("x", 0.95f, "y", 0.95f, "islocal", true,
		                                       "looptype", iTween.LoopType.pingPong, "time", 0.5f, "easetype", iTween.EaseType.easeInOutSine));
	}
	
	
	public void ObjectSyoki () {
		// Clears the shared flags, texts, panels, high score, rare objects and sky so the next
		// ScoreSet starts from the hidden layout.
		Stc.youtuberResultFaceKey = 99999;
		ytFaceObj.SetActive(false);

		Stc.noTextCheckFlag = false;
		plusCutObj.SetActive(false);
		Stc.cotenObjCheckFlag = false;
		Stc.cotenAnimeFlag = false;
		Stc.bonusSetoSexFlag = false;

		DateSyoki();
		
		titleRect.localPosition = new Vector3 (800, 380, 0);
		thisRect.localPosition = new Vector3 (-800, 100, 0);
		
		IkiRabelCs.Close();
		smmCs100.Close();
		smmCs200.Close();
		smmCs300.Close();
		smmCs400.Close();
		rankBoardCs.Close();
		spCs.Close();
		twCs.Close();
		reviewCs.Close();
		
		highScoreCs.Close();

		rareSetoObjCs.Close();
		skyManaCs.SkyReSet();

		rareKochoObjCs.Close();
		kochoObj.SetActive(true);

		ccCs.ClockSet(0, 0);
		
		ffBtn.SetActive(true);
		Stc.titleFfFlag = true;
		titleLogoObj.SetActive(true);
		
		kaifukuBtn.SetActive(false);
		iTween.Stop(kaifukuBtn);
		
		// Compares the platform's enum name as a string.
		if(Application.platform.ToString() == "Android"){
			gameBtnObj.SetActive(true);
		}


		// The collection button shows only when tortelioFlag is set and both mode values equal 1.
		if(TORTELIO_Manager.tortelioFlag){
			if(TORTELIO_Manager.tortelioMode == 1){
				if(TORTELIO_Manager.tortelioModeCopy == 1){
					tortelioColectionBtn.SetActive(true);
				}
			}
		}

		ytCs.HideYoutuberBox();

	}

	


	public void DateSyoki () {
		// Setting 0 stops ResultRotation's spin. The 11 speech lines and their frame counts go
		// back to their start values, so both arrays need at least 11 slots.
		camRotFlagNo = 0;
		
		//--会話を初期値に戻す--
		Stc.setoSetKey = 3;
		Stc.serifuAry[0] = "おはよう";
		Stc.serifuAry[1] = " 生徒の皆さん。";
		Stc.serifuAry[2] = "早速ですが";
		Stc.serifuAry[3] = "本日は";
		Stc.serifuAry[4] = " をしたいと思います。";
		Stc.serifuAry[5] = "最後まで";
		Stc.serifuAry[6] = " しっかりと聞くように。";
		Stc.serifuAry[7] = "まず最初に";
		Stc.serifuAry[8] = "この話の経緯について";
		Stc.serifuAry[9] = "長くなりましたが";
		Stc.serifuAry[10] = " 以上で話を終わります。";
		Stc.serifuFrameAry[0] = 300; 
		Stc.serifuFrameAry[1] = 400; 
		Stc.serifuFrameAry[2] = 500; 
		Stc.serifuFrameAry[3] = 350; 
		Stc.serifuFrameAry[4] = 500; 
		Stc.serifuFrameAry[5] = 350; 
		Stc.serifuFrameAry[6] = 500; 
		Stc.serifuFrameAry[7] = 300; 
		Stc.serifuFrameAry[8] = 400; 
		Stc.serifuFrameAry[9] = 400; 
		Stc.serifuFrameAry[10] = 500; 
	}




}
