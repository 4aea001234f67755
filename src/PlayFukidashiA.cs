/*
 * Pops a speech bubble in with a scale tween and fills it from the shared Stc.serifuAry list,
 * optionally following with one more line. MoveIn records whether a line follows and picks the
 * delay from the scene number. MoveInStart runs when the tween starts: it plays a sound, places
 * and sizes the bubble, and advances Stc.serifuNo. MoveStop cancels the tween and resets take and
 * the delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayFukidashiA : MonoBehaviour {

	private	RectTransform	thisRect;
	private	FainalFukidashi	ffdCs;
	/// <summary>
	/// Kept across calls: 0.2 by default, 0 in scene 230, and 1.2 in scene 260 or for a follow-up
	/// line. Only MoveStop sets it back to 0.2.
	/// </summary>
	private float delayTime	=	0.2f;
	private	int				take;

	public	Text			serifuText;
	public	MyAudio			sound119;

	void Start () {

		thisRect	=	GetComponent<RectTransform> ();
		ffdCs		=	GetComponent<FainalFukidashi> ();
	}

//==============================================================
//吹き出し開始
//==============================================================

	public	void	MoveIn( int	value ) {

		take	=	value;

		if( Stc.animeSceneNo == 230 ) { delayTime = 0.0f; }	//即座にスキップさせるため
		else				 { serifuText.fontSize	=	32; }

		if( Stc.animeSceneNo == 260 ) { delayTime = 1.2f; }

		if( Stc.animeSceneNo == 270 ) { ffdCs.FadeIn(); }	//最後のシーンの背景フェード入り

        iTween.ScaleTo(gameObject, iTween.Hash(
            "x", 1,
            "y", 1,
            "islocal", true,
            "time", 0.3f,
            "delay", delayTime,
            "easetype", iTween.EaseType.easeOutBack,
            "onstart", "MoveInStart",
            "oncomplete", "MoveInEnd",
            "oncompletetarget", gameObject
        ));
    }

	void	MoveInStart() { 

		sound119.Play();
		thisRect.localPosition	=	new Vector3( -32.0f, 180.0f, 0.0f );
		serifuText.text			=	Stc.serifuAry[Stc.serifuNo];

		thisRect.sizeDelta		=	new Vector2( Stc.serifuFrameAry[Stc.serifuNo], 96.0f );
		Stc.serifuNo++;
		if( Stc.serifuNo > 10  ) 					{ Stc.serifuNo = 10; }
		// The scale is zeroed after the bubble is positioned, so the tween grows it from nothing.
		thisRect.localScale		=	new Vector3( 0.0f, 0.0f, 0.0f ); 
	}

	void	MoveInEnd() {

		// A take of 1 shows one more line after 1.2 seconds (at once in scene 230); 0 ends the sequence.
		if( take == 1 ) {

			take--;
			delayTime	=	1.2f;
			MoveIn( take );
		}
	}

//==============================================================
//途中停止
//==============================================================

	public	void	MoveStop() {

		iTween.Stop( gameObject );
		// In scene 270 the bubble stays where it is; AnimeEndLastSkip hides it explicitly.
		if( Stc.animeSceneNo != 270 ) { MoveHidden(); }
		take		=	0;
		delayTime	=	0.2f;
	}

	public	void	MoveHidden() {

		//ただ見えなくしてるだけのサブ関数
		thisRect.localPosition	=	new Vector3( -800.0f, 180.0f, 0.0f );
	}
}
