/*
 * Fades a black overlay Image in to half transparency over 0.1 s when started and out to zero over
 * 0.1 s when ended, then deactivates the object. Fade writes the tweened alpha into the Image
 * color on every update.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class NoTouchSelect : MonoBehaviour {

	private	Image				panelGoImg;

	void Start () {
		panelGoImg	=	GetComponent<Image> ();
	}

//==============================================================
//画面フェード
//==============================================================

	public	void	NoTouchSelectStart() {

		// The object is activated before tweening, because an inactive GameObject's components do
		// not update and the fade would not run.
		gameObject.SetActive( true );
		// Stops a fade-out still running, whose FadeEnd would hide the overlay again.
		iTween.Stop( gameObject );

        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 0.0f,
            "to", 0.5f,
            "time", 0.1f,
            "easetype", iTween.EaseType.linear,
            "onupdate", "Fade",
            "onupdatetarget", gameObject
        ));
	}

	public	void	NoTouchSelectEnd() {

        // This fade always starts from 0.5 alpha, whatever the overlay currently shows.
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 0.5f,
            "to", 0.0f,
            "time", 0.1f,
            "easetype", iTween.EaseType.linear,
            "onupdate", "Fade",
            "onupdatetarget", gameObject,
            "oncomplete", "FadeEnd",
            "oncompletetarget", gameObject
        ));
	}

	void	Fade( float	value ) {

		panelGoImg.color	=	new Color( 0.0f, 0.0f, 0.0f, value );
	}

	/// <summary>
	/// Runs only after the fade-out, so the overlay stays present until its alpha reaches 0.
	/// </summary>
	void	FadeEnd() {

		gameObject.SetActive( false );
	}
}
