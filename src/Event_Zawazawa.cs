/*
 * Slides and fades one image. After a short wait, 0.1 s or 0.5 s for the object named Zawa2, it
 * jumps 40 units right of its saved position. It then moves linearly for 4.5 s, fades in over 0.5
 * s, and fades out over 0.5 s after a 3.2 s hold before being hidden. The first MoveIn caches
 * components, canvas width and starting position, so every run starts from the same place.
 */
using UnityEngine;
using UnityEngine.UI;

public class Event_Zawazawa : MonoBehaviour
{
	private bool getCompFlag;

	public RectTransform cvRect;

	private RectTransform thisRect;

	private Image thisImage;

	private float scw;

	private float ancw;

	private Vector2 thisPos;

	public void MoveIn()
	{
		if (!getCompFlag)
		{
			getCompFlag = true;
			thisRect = GetComponent<RectTransform>();
			thisImage = GetComponent<Image>();
			scw = cvRect.sizeDelta.x;
			// Offset of the right anchor from the canvas centre: width 1280 with anchorMax.x 1
			// gives 640, and 0.5 gives 0.
			ancw = scw * thisRect.anchorMax.x - scw * 0.5f;
			thisPos = thisRect.localPosition;
		}
		// The first tween is only a wait; MoveInUpdate does nothing, so the image stays
		// transparent.
		float time = 0.1f;
		if (base.gameObject.name == "Zawa2")
		{
			time = 0.5f;
		}
		thisImage.color = new Color(1f, 1f, 1f, 0f);
		base.gameObject.SetActive(true);
		iTween.ValueTo(base.gameObject, iTween.Hash(new object[]
		{
			"from",
			0,
			"to",
			1,
			"time",
			time,
			"easetype",
			iTween.EaseType.linear,
			"onupdate",
			"MoveInUpdate",
			"onupdatetarget",
			base.gameObject,
			"oncomplete",
			"MoveIn2",
			"oncompletetarget",
			base.gameObject
		}));
	}

	private void MoveInUpdate(float value)
	{
	}

	private void MoveIn2()
	{
		thisRect.localPosition = new Vector2(thisPos.x + 40f, thisPos.y);
		// With thisPos.x 0 and ancw 640 the image moves from 40 to 560.
		iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
		{
			"x",
			thisPos.x + ancw - 80f,
			"islocal",
			true,
			"time",
			4.5f,
			"easetype",
			iTween.EaseType.linear
		}));
		iTween.ValueTo(base.gameObject, iTween.Hash(new object[]
		{
			"from",
			0,
			"to",
			1,
			"time",
			0.5f,
			"easetype",
			iTween.EaseType.linear,
			"onupdate",
			"MoveIn2Update",
			"onupdatetarget",
			base.gameObject,
			"oncomplete",
			"MoveIn2End",
			"oncompletetarget",
			base.gameObject
		}));
	}

	private void MoveIn2Update(float value)
	{
		thisImage.color = new Color(1f, 1f, 1f, value);
	}

	private void MoveIn2End()
	{
		// Fade in 0.5 s plus 3.2 s delay plus 0.5 s fade is 4.2 s, so MoveOut stops the 4.5 s move
		// before it ends.
		iTween.ValueTo(base.gameObject, iTween.Hash(new object[]
		{
			"from",
			1,
			"to",
			0,
			"time",
			0.5f,
			"delay",
			3.2f,
			"easetype",
			iTween.EaseType.linear,
			"onupdate",
			"MoveIn3Update",
			"onupdatetarget",
			base.gameObject,
			"oncomplete",
			"MoveIn3End",
			"oncompletetarget",
			base.gameObject
		}));
	}

	private void MoveIn3Update(float value)
	{
		thisImage.color = new Color(1f, 1f, 1f, value);
	}

	private void MoveIn3End()
	{
		MoveOut();
	}

	public void MoveOut()
	{
		// Stops the move and any fade, then hides the object.
		iTween.Stop(base.gameObject);
		base.gameObject.SetActive(false);
	}
}
