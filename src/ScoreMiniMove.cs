/*
 * Hides this UI element at start; MoveIn shows it and slides it linearly from local x 40 to 0 over
 * 0.15 seconds, and Close hides it again.
 */
using UnityEngine;

public class ScoreMiniMove : MonoBehaviour {
	RectTransform thisRect;
	float tm = 0.15f;
	
	void Start () {
		thisRect = GetComponent<RectTransform>();
		gameObject.SetActive (false);
	}

	public void MoveIn() {
		gameObject.SetActive (true);
		// Resetting x on every call makes each slide start from 40, keeping y unchanged.
		thisRect.localPosition = new Vector3(40, thisRect.localPosition.y, 0);
		iTween.MoveTo (gameObject, iTween.Hash (
			"x", 0,
			"islocal", true,
			"time", tm, "easetype",
			iTween.EaseType.linear
			));
	}

	public void Close() {
		gameObject.SetActive (false);
	}
}
