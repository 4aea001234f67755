/*
 * Tweens the alpha of this panel's Image between two values in a colour the caller picks, then
 * acts on an event number when the tween ends. FadeWhiteIn stores the colour, the active flag and
 * the event number in fields, because the panelUpdate and FadeWhiteInEnd callbacks read them
 * later. Event 1 calls pySet100Date.SetStart, and event 2 hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelCon : MonoBehaviour {

	private	Image				panelGoImg;
	public	PlaySet100Data		pySet100Date;
	private	float				er;
	private	float				eg;
	private	float				eb;
	private	bool				eactive;
	private	int					eventNo;

	void Start () {

		panelGoImg	=	GetComponent<Image> ();
	}

//==============================================================
//画面フェード状態を開始
//==============================================================

	public	void	FadeWhiteIn ( float sr, float sg, float sb, float sfrom, float sto, float stime, float sdelay, bool	sactive, int seventNo  ) {

		er		=	sr;
		eg		=	sg;
		eb		=	sb;
		eactive	=	sactive;
		eventNo	=	seventNo;

		// When sactive is false, the panel's active state is left as it is, so an inactive panel
		// stays hidden while its tween is set up.
		if( eactive == true ) { gameObject.SetActive(true); }
            iTween.ValueTo(gameObject, iTween.Hash(
                "from", sfrom,
                "to", sto,
                "time", stime,
                "delay", sdelay,
                "easetype", iTween.EaseType.linear,
                "onupdate", "panelUpdate",
                "onupdatetarget", gameObject,
                "oncomplete", "FadeWhiteInEnd",
                "oncompletetarget", gameObject
            ));
	}

	void	panelUpdate( float value ) {

		panelGoImg.color	=	new Color( er, eg, eb, value );
	}

	void	FadeWhiteInEnd() {

		// An event number other than 1 or 2 ends the fade with no further action.
		if( eventNo == 1 )	{ pySet100Date.SetStart();	}
		else if( eventNo == 2 )	{ gameObject.SetActive(false);	}
	}
}
