/*
 * Wraps the AudioSource on this object with play, stop and linear volume fades run by
 * iTween.ValueTo, and every public call does nothing while Stc.soundBgmFlag is 9. Start records
 * the source's initial volume as defVlm. Fade-ins rise to that level, and FadeStopEnd restores it
 * after a fade-out stops the clip. Each fade first stops any iTween on this object, so two fades
 * never write the volume at the same time.
 */
using UnityEngine;

public class MyAudio : MonoBehaviour {

	private AudioSource			sound;
	/// <summary>
	/// Set in Start, so a Play or fade call made before Start runs finds sound still null.
	/// </summary>
	private	float				defVlm;

    void Start () {
		sound	=	GetComponent<AudioSource> ();
		defVlm	=	sound.volume;
    }

//==============================================================
//再生
//==============================================================

	public	void	Play() {

		if( Stc.soundBgmFlag == 9 )	{ return ; }

		sound.Play();
	}

	public	void	FadePlay( float dly, float tm ) {

		if( Stc.soundBgmFlag == 9 )	{ return ; }
		iTween.Stop( gameObject );

		sound.Play();
		// The volume is zeroed before the delayed tween begins, so for dly seconds the clip plays
		// silently.
		sound.volume	=	0.0f;
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 0,
            "to", (defVlm),
            "time", tm,
            "delay", dly,
            "easetype", iTween.EaseType.linear,
            "onupdate", "FadePlayUpdate",
            "onupdatetarget", gameObject,
            "oncomplete", "FadePlayUpEnd",
            "oncompletetarget", gameObject
        ));
	}

	void	FadePlayUpdate( float value ) {

		sound.volume	=	value;
	}

	void	FadePlayUpEnd() {}

//==============================================================
//停止
//==============================================================

	public	void	Stop() {

		if( Stc.soundBgmFlag == 9 )	{ return ; }

		sound.Stop();
	}

	public	void	FadeStop( float dly, float tm ) {

		if( Stc.soundBgmFlag == 9 )	{ return ; }
		iTween.Stop( gameObject );

		// The fade-out starts from the current volume, so it can take over from an unfinished
		// fade-in without a jump.
		float	nx	=	sound.volume;
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", nx,
            "to", 0,
            "time", tm,
            "delay", dly,
            "easetype", iTween.EaseType.linear,
            "onupdate", "FadeStopUpdate",
            "onupdatetarget", gameObject,
            "oncomplete", "FadeStopEnd",
            "oncompletetarget", gameObject
        ));
	}

	void	FadeStopUpdate( float value ) {

		sound.volume	=	value;
	}

	void	FadeStopEnd() {

		Stop();
		// Restoring defVlm after the stop means the next plain Play starts at the recorded default
		// level, not at zero.
		sound.volume	=	defVlm;
	}

//==============================================================
//音量調整
//==============================================================

	public	void	FadeVolume( int inOut, float	vm,	float tm ) {
			//vm	==	to、int	inOut	==	0:OUT,	1:IN

		if( Stc.soundBgmFlag == 9 )	{ return ; }
		iTween.Stop( gameObject );

		float	nx	=	sound.volume;
		float	vx	=	vm;
		// An inOut of 1 ignores vm and fades back to defVlm, and any other value fades to vm. For
		// example, FadeVolume(0, 0.2f, 1) moves from the current volume to 0.2 over one second.
		// Unlike the other fades, this one has no delay.
		if( inOut == 1 )	{ vx	=	defVlm;	}

        iTween.ValueTo(gameObject, iTween.Hash(
            "from", nx,
            "to", vx,
            "time", tm,
            "easetype", iTween.EaseType.linear,
            "onupdate", "FadeVolumeUpdate",
            "onupdatetarget", gameObject,
            "oncomplete", "FadeVolumeEnd",
            "oncompletetarget", gameObject
        ));
	}

	void	FadeVolumeUpdate( float value ) {

		sound.volume	=	value;
	}

	void	FadeVolumeEnd() {}
}
