/*
 * Waits two seconds with a ValueTo tween that has an empty update and then calls pa230Cs.SetEnd.
 * TimerStop cancels the wait and calls SetEnd at once.
 */
using UnityEngine;

public class Play230Timer : MonoBehaviour {

	public	PlaySet230Anime	pa230Cs;

    public void Timer() {

        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 0,
            "to", 1,
            "time", 2.0f,
            "onupdate", "TimerUpdate",
            "oncomplete", "TimerEnd",
            "oncompletetarget", gameObject
        ));
    }

	void	TimerUpdate( float	value ) {

		//なし
	}

	void	TimerEnd() {

		pa230Cs.SetEnd();
	}

    public void TimerStop() {

        iTween.Stop(gameObject);
        // TimerEnd is called directly because iTween.Stop discards the tween's oncomplete
        // callback.
        TimerEnd();
    }
}
