/*
 * Runs the camera moves for story scenes numbered by Stc.animeSceneNo and, when each move ends,
 * calls SetEnd on the PlaySet component for that scene. Each public Anime method first resets
 * camBox to one fixed pose. It then places pivot and mainCam from the caller's values and
 * schedules or hides the skip button. Last, it starts a tween on pivot whose oncomplete is
 * AnimeEnd, except AnimeMoveCamBackZ, whose tween runs on mainCam. SkipButtonEvent cuts a move
 * short by stopping the tweens and reaching the same end 0.05 s later. For scene 230 that end goes
 * through p230timer instead.
 */
using UnityEngine;

public class PlayAnimeCon : MonoBehaviour {

	public	GameObject		camBox;
	public	GameObject		mainCam;
	public	GameObject		pivot;
	public	GameObject		skipBtn;
	/// <summary>
	/// These are fetched in Start from this same GameObject. Scene 230 has no field here; it ends
	/// through p230timer.
	/// </summary>
	private	PlaySet200Anime	pa200Cs;
	private	PlaySet210Anime	pa210Cs;
	private	PlaySet220Anime	pa220Cs;
	private	PlaySet240Anime	pa240Cs;
	private	PlaySet250Anime	pa250Cs;
	private	PlaySet260Anime	pa260Cs;
	private	PlaySet270Anime	pa270Cs;
	public	Play230Timer		p230timer;
	public	PlayFukidashiA	pfaCs;

	void Start () {
		pa200Cs	=	GetComponent<PlaySet200Anime> ();
		pa210Cs	=	GetComponent<PlaySet210Anime> ();
		pa220Cs	=	GetComponent<PlaySet220Anime> ();
		pa240Cs	=	GetComponent<PlaySet240Anime> ();
		pa250Cs	=	GetComponent<PlaySet250Anime> ();
		pa260Cs	=	GetComponent<PlaySet260Anime> ();
		pa270Cs	=	GetComponent<PlaySet270Anime> ();
 	}

//==============================================================
//基準
//==============================================================

	void	camBoxPosSet()	{

		// Every move starts from this same rig pose, whatever pose the previous move left.
		camBox.transform.position 	=	new Vector3( -9.1f, 0.64f, 16.43f );
		camBox.transform.eulerAngles=	Vector3.zero;
	}

//==============================================================
//スキップボタン表示
//==============================================================

	void	SkipButtonSet() {

		skipBtn.SetActive( true );
	}

	/// <summary>
	/// Stopping the tweens discards their oncomplete, so the end call is supplied by Invoke
	/// instead.
	/// </summary>
	public	void	SkipButtonEvent() {

		iTween.Stop( pivot );
		iTween.Stop( mainCam );
		pfaCs.MoveStop();

		if( Stc.animeSceneNo == 230 ) {

			pfaCs.MoveStop();
			// In scene 230, TimerStop calls SetEnd on the scene's PlaySet230Anime through
			// Play230Timer.
			Invoke( "TimerStopCall", 0.05f );
		}
		else	{ Invoke( "AnimeEnd", 0.05f ); }
	}

	void	TimerStopCall() {

		p230timer.TimerStop();
	}

//==============================================================
//左右　横などの並行移動
//==============================================================

	public	void	AnimeMoveHorizontal(
						float	ppx,
						float	ppy,
						float	ppz,
						float	prx,
						float	pry,
						float	prz,
						float 	cpz,
						float	tm,
						float	mv,
						float	stm
						) {

		camBoxPosSet();

		// stm is the delay before the skip button appears. Below 8 s the button is scheduled
		// unless it is already showing, above 8 s it is hidden for the move, and exactly 8 leaves
		// it as it is. For example, stm 2 shows the button 2 s after the move starts.
		if( stm < 8.0f && skipBtn.activeSelf == false ) { Invoke( "SkipButtonSet", stm ); }
		else if( stm > 8.0f ) { skipBtn.SetActive( false ); }

		pivot.transform.localPosition 		=	new Vector3( ppx, ppy, ppz );
     	pivot.transform.localEulerAngles	=	new Vector3( prx, pry, prz );
		mainCam.transform.localPosition		=	new Vector3( 0.0f, 0.0f, cpz );
		// The camera is aimed at the pivot once, here, and is not re-aimed while the tween runs.
		mainCam.transform.LookAt( pivot.transform.position );
    
        // The pivot moves by mv along local y over tm seconds, and a negative mv moves it down.
        iTween.MoveTo(pivot, iTween.Hash(
                "y", (pivot.transform.localPosition.y + mv),
                "islocal", true,
                "time", tm,
                "easetype", iTween.EaseType.linear,
                "oncomplete", "AnimeEnd",
                "oncompletetarget", gameObject
        ));
	}

//==============================================================
//前後の移動
//==============================================================

	public	void	AnimeMoveVertical(
						float	ppx,
						float	ppy,
						float	ppz,
						float	prx,
						float	pry,
						float	prz,
						float 	cpz,
						float	tm,
						float	mv,
						float	stm
						) {

		camBoxPosSet();

		if( stm < 8.0f && skipBtn.activeSelf == false ) { Invoke( "SkipButtonSet", stm ); }
		else if( stm > 8.0f ) { skipBtn.SetActive( false ); }

		pivot.transform.localPosition 		=	new Vector3( ppx, ppy, ppz );
     	pivot.transform.localEulerAngles	=	new Vector3( prx, pry, prz );
		mainCam.transform.localPosition		=	new Vector3( 0.0f, 0.0f, cpz );
		mainCam.transform.LookAt( pivot.transform.position );

        // Same as the horizontal move, but along the pivot's local z.
        iTween.MoveTo(pivot, iTween.Hash(
            "z", (pivot.transform.localPosition.z + mv),
            "islocal", true,
            "time", tm,
            "easetype", iTween.EaseType.linear,
            "oncomplete", "AnimeEnd",
            "oncompletetarget", gameObject
        ));
	}

//==============================================================
//真っ直ぐ進んで左に向く
//==============================================================

	public	void	AnimeRotationVertical(
						float	ppx,
						float	ppy,
						float	ppz,
						float	prx,
						float	pry,
						float	prz,
						float 	cpz,
						float	tm,
						float	mv,
						float	stm
						) {

		camBoxPosSet();

		if( stm < 8.0f && skipBtn.activeSelf == false ) { Invoke( "SkipButtonSet", stm ); }
		else if( stm > 8.0f ) { skipBtn.SetActive( false ); }

		pivot.transform.localPosition 		=	new Vector3( ppx, ppy, ppz );
     	pivot.transform.localEulerAngles	=	new Vector3( prx, pry, prz );
		mainCam.transform.localPosition		=	new Vector3( 0.0f, 0.0f, cpz );
		mainCam.transform.LookAt( pivot.transform.position );

        // RotateTo takes mv as the target angle, not an offset, so the pivot turns from pry to mv
        // degrees about local y.
        iTween.RotateTo(pivot, iTween.Hash(
            "y", mv,
            "islocal", true,
            "time", tm,
            "easetype", iTween.EaseType.linear,
            "oncomplete", "AnimeEnd",
            "oncompletetarget", gameObject
        ));
	}

//==============================================================
//カメラをどんどん後ろに行かせる
//==============================================================
	public	void	AnimeMoveCamBackZ(
						float	ppx,
						float	ppy,
						float	ppz,
						float	prx,
						float	pry,
						float	prz,
						float 	cpz,
						float	tm,
						float	mv,
						float	stm
						) {

		camBoxPosSet();

		if( stm < 8.0f && skipBtn.activeSelf == false ) { Invoke( "SkipButtonSet", stm ); }
		else if( stm > 8.0f ) { skipBtn.SetActive( false ); }

		pivot.transform.localPosition 		=	new Vector3( ppx, ppy, ppz );
     	pivot.transform.localEulerAngles	=	new Vector3( prx, pry, prz );
		mainCam.transform.localPosition		=	new Vector3( 0.0f, 0.0f, cpz );
		mainCam.transform.LookAt( pivot.transform.position );

        // Only the camera moves, along its local z by mv. Since LookAt ran before the tween, the
        // camera keeps its starting direction while it travels.
        iTween.MoveTo(mainCam, iTween.Hash(
            "z", (mainCam.transform.localPosition.z + mv),
            "islocal", true,
            "time", tm,
            "easetype", iTween.EaseType.linear,
            "oncomplete", "AnimeEnd",
            "oncompletetarget", gameObject
        ));
	}

//==============================================================
//レア生徒男子
//==============================================================
	public	void	AnimeRotationRareSetoDanshi(
						float	ppx,
						float	ppy,
						float	ppz,
						float	prx,
						float	pry,
						float	prz,
						float 	cpz,
						float	tm,
						float	mv,
						float	stm
						) {

		camBoxPosSet();

		if( stm < 8.0f && skipBtn.activeSelf == false ) { Invoke( "SkipButtonSet", stm ); }
		else if( stm > 8.0f ) { skipBtn.SetActive( false ); }

		pivot.transform.localPosition 		=	new Vector3( ppx, ppy, ppz );
     	pivot.transform.localEulerAngles	=	new Vector3( prx, pry, prz );
		// The rare-student moves place the camera 0.5 lower with a fixed −10° tilt instead of
		// using LookAt.
		mainCam.transform.localPosition		=	new Vector3( 0.0f, -0.5f, cpz );
		mainCam.transform.localEulerAngles	=	new Vector3( -10.0f, 0.0f, 0.0f );

        iTween.RotateTo(pivot, iTween.Hash(
                "y", mv,
                "islocal", true,
                "time", tm,
                "easetype", iTween.EaseType.linear,
                "oncomplete", "AnimeEnd",
                "oncompletetarget", gameObject
        ));

        // This 5-unit pull-back has no oncomplete and lasts 0.1 s less than the rotation, so it
        // finishes before the rotation's AnimeEnd fires.
        iTween.MoveTo(mainCam, iTween.Hash(
                "z", (mainCam.transform.localPosition.z + 5.0f),
                "islocal", true,
                "time", tm - 0.1f,
                "easetype", iTween.EaseType.linear
        ));
	}

//==============================================================
//レア生徒女子
//==============================================================
	public	void	AnimeRotationRareSetoJyoshi(
						float	ppx,
						float	ppy,
						float	ppz,
						float	prx,
						float	pry,
						float	prz,
						float 	cpz,
						float	tm,
						float	mv,
						float	stm
						) {

		camBoxPosSet();

		if( stm < 8.0f && skipBtn.activeSelf == false ) { Invoke( "SkipButtonSet", stm ); }
		else if( stm > 8.0f ) { skipBtn.SetActive( false ); }

		pivot.transform.localPosition 		=	new Vector3( ppx, ppy, ppz );
     	pivot.transform.localEulerAngles	=	new Vector3( prx, pry, prz );
		mainCam.transform.localPosition		=	new Vector3( 0.0f, -0.5f, cpz );
		mainCam.transform.localEulerAngles	=	new Vector3( -10.0f, 0.0f, 0.0f );

        iTween.RotateTo(pivot, iTween.Hash(
            "y", mv,
            "islocal", true,
            "time", tm,
            "easetype", iTween.EaseType.linear,
            "oncomplete", "AnimeEnd",
            "oncompletetarget", gameObject
        ));

        iTween.MoveTo(mainCam, iTween.Hash(
            "z", (mainCam.transform.localPosition.z + 5.0f),
            "islocal", true,
            "time", tm - 0.1f,
            "easetype", iTween.EaseType.linear
        ));
	}

	/// <summary>
	/// Scene numbers without a branch here, such as 230, end without any SetEnd call.
	/// </summary>
	void	AnimeEnd() {

		pfaCs.MoveStop();

		if( Stc.animeSceneNo == 200 ) 		{	pa200Cs.SetEnd(); }
		else if( Stc.animeSceneNo == 210 ) 	{	pa210Cs.SetEnd(); }
		else if( Stc.animeSceneNo == 220 ) 	{	pa220Cs.SetEnd(); }
		else if( Stc.animeSceneNo == 240 ) 	{
			// Scene 240 clears the camera's local offset and tilt before handing control back.
			mainCam.transform.localEulerAngles = Vector3.zero;
			mainCam.transform.localPosition = Vector3.zero;
			pa240Cs.SetEnd();
		}
		else if( Stc.animeSceneNo == 250 ) 	{	pa250Cs.SetEnd(); }
		else if( Stc.animeSceneNo == 260 ) 	{	pa260Cs.SetEnd(); }
		else if( Stc.animeSceneNo == 270 ) 	{	pa270Cs.SetEnd(); }
    }

//==============================================================
//ガチャ引換券攻略の会話表示中のスキップ対応ラストシーンは全部スキップ処理
//==============================================================

	public	void	AnimeEndLastSkip() {

		// Ends the last scene whatever Stc.animeSceneNo holds. MoveHidden is called explicitly
		// because MoveStop leaves the bubble in place in scene 270, and SetEnd is called at once
		// with no 0.05 s delay.
		iTween.Stop( pivot );
		iTween.Stop( mainCam );
		pfaCs.MoveStop();
		pfaCs.MoveHidden();
		pa270Cs.SetEnd();
	}
}
