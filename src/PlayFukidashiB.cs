/*
 * Shows an episode title bubble in stages timed by Invoke. MoveIn grows the bubble with
 * Stc.nowText plus padding. TextActive1 then swaps in the full title with Stc.gobi1 and "話" and
 * starts the event's sound and object. TextActive2 moves the bubble off-screen, starts pfaCs's
 * line and the two-second scene timer, then shows the skip button again. Both delays grow with the
 * title length, and Stc.eventKey picks the sound and the eventObj entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayFukidashiB : MonoBehaviour {

	private	RectTransform	thisRect;
	public	Text			wadai;
	public	Text			faText;
	public	PlayFukidashiA	pfaCs;
	public	GameObject		skipBtn;
	private	Play230Timer	p230timer;
	public	GameObject[]	eventObj = new GameObject[4];	//獲得したトクシュ衣装ごとに物語(ﾟoﾟ;
	private	float			delayTime = 0.5f;
	/// <summary>
	/// The delay before the next stage, recomputed in TextLineSet and TextActive1.
	/// </summary>
	private	float			gobiTime;

	public	Event_EroWao	eventEroWaoCs;
	public	MyAudio			myAudioCs;
	public	MyAudio			sound122;
	public	MyAudio			sound123;
	public	MyAudio			sound126;
	public	MyAudio			sound127;
	private	string			str1;
	private	string			str2;
	/// <summary>
	/// Static, so other code can reach the last chosen event object without this instance. It holds
	/// eventObj[0] even when no key activates anything.
	/// </summary>
	public	static	GameObject	eventObjCopy;


	void Start () {

		thisRect		=	GetComponent<RectTransform> ();
		p230timer		=	GetComponent<Play230Timer> ();
	}

//==============================================================
//吹き出しね
//==============================================================

	public	void	MoveIn() {

		skipBtn.SetActive( false );
		gobiTime	=	1.2f;

		TextLineSet();

		Invoke( "TextActive1", gobiTime );

		thisRect.localPosition	=	new Vector3( 0.0f, 150.0f, 0.0f );
		thisRect.localScale		=	new Vector3( 0.0f, 0.0f, 0.0f ); 

        iTween.ScaleTo(gameObject, iTween.Hash(
            "x", 1,
            "y", 1,
            "islocal", true,
            "time", 0.3f,
            "delay", delayTime,
            "easetype", iTween.EaseType.linear,
            "oncomplete", "MoveInEnd",
            "oncompletetarget", gameObject
        ));

		// Key 100 also shows the separate animation 0.7 s after MoveIn, while the bubble is still
		// growing (0.5 s delay plus 0.3 s scale).
		if( Stc.eventKey == 100 )	{ Invoke( "WaoDisp", 0.7f );	}
	}

	void	WaoDisp()	{

		sound127.Play();
		eventEroWaoCs.MoveIn();
	}

	void	MoveInEnd() {}

//==============================================================
//物語と話の間でダブルでテキストに応じたスペース切替など
//==============================================================

	void	TextLineSet() {

		string	nowTxtSpc	=	string.Empty;
		// The padding matches the character count of gobi1 plus "話" for "の", "な" or an empty
		// gobi1, so the bare and full titles have the same length.
		if( 	Stc.gobi1 == 		"の" || Stc.gobi1 == 		"な" ) 	{ nowTxtSpc = "　　";	}
		else if( 	Stc.gobi1 == 		string.Empty ) 				{ nowTxtSpc = "　";		}

		str1		=	Stc.nowText + nowTxtSpc;
		str2		=	Stc.nowText + Stc.gobi1 + "話";

		int		nowLen		=	Stc.nowText.Length;

		// For example, an 8-character title waits 1.2 + 0.4 = 1.6 s before the full title appears.
		gobiTime			=	nowLen * 0.05f + gobiTime;		//物語の文字数分追加遅延させる

		int			fsize	=	40;
		if( nowLen < 11 && nowLen > 0	) {

			// Titles of 1 to 10 characters get a larger font, for example 4 characters → 40 + 12 =
			// 52. Empty titles and titles of 11 or more keep 40.
			fsize			=	(10-nowLen) * 2 + fsize;
		}
		wadai.fontSize	=	fsize;

		// Titles over 11 characters break the line before the suffix; exactly 11 stays on one
		// line.
		if( nowLen > 11 ) {

			str1		=	Stc.nowText +			"\n";
			str2		=	Stc.nowText + "\n" +	Stc.gobi1 + "話";
		}
		wadai.text		=	str1;
	}

	void	TextActive1() {

		wadai.text	=	str2;

		TokushAudioPlay();

		gobiTime	=	1.2f;

		// The second wait is 1.2 s plus 0.02 s per character, for example 1.36 s for 8 characters.
		gobiTime	=	Stc.nowText.Length * 0.02f + gobiTime;		//物語の文字数分追加遅延させる

		Invoke( "TextActive2", gobiTime );
	}

	void	TextActive2() {

		faText.fontSize = 36;

		thisRect.localPosition	=	new Vector3( -800.0f, 150.0f, 0.0f );
		// MoveIn(0) shows a single line with no follow-up, and the timer calls the scene-230 end
		// after 2 s.
		pfaCs.MoveIn(0);
		p230timer.Timer();

		Invoke( "SkipBtnActive", 0.05f );
	}

	void	SkipBtnActive() {

		skipBtn.SetActive( true );
	}

//==============================================================
//獲得したトクシュ衣装ごとにBGMを鳴らす
//==============================================================

	void	TokushAudioPlay() {

		// Reset before the branch, so no object from an earlier call is kept. Key 100 and unknown
		// keys play myAudioCs and activate nothing.
		eventObjCopy = eventObj[0];

		if( Stc.eventKey == 1 ) {

			sound122.Play();
			eventObjCopy	=	eventObj[0];
			eventObjCopy.SetActive(true);
		}
		else if( Stc.eventKey == 2 ) {

			sound122.Play();
			eventObjCopy	=	eventObj[1];
			eventObjCopy.SetActive(true);
		}
		else if( Stc.eventKey == 3 )
		{
			sound123.Play();
			eventObjCopy	=	eventObj[2];
			eventObjCopy.SetActive(true);
        }
		else if( Stc.eventKey == 101 )
		{
			sound126.Play();
			eventObjCopy	=	eventObj[3];
			eventObjCopy.SetActive(true);
        }
		else if( Stc.eventKey == 100 )
		{
			myAudioCs.Play();
		}
		else	{ myAudioCs.Play();	}
	}
}
