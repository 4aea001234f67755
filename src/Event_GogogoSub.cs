/*
 * Shows one image that shakes sideways in a loop while fading in over 1 s after a delay set by its
 * index. It stays visible for 3 s, fades out over 1 s, and is then stopped and hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class Event_GogogoSub : MonoBehaviour
{
	private bool getCompFlag;

	private Image thisImage;

	public void MoveIn(int value)
	{
		// The Image is fetched on the first MoveIn, so this works even before Start would run on
		// an inactive object.
		if (!getCompFlag)
		{
			getCompFlag = true;
			thisImage = GetComponent<Image>();
		}
		base.gameObject.SetActive(true);
		iTween.ShakePosition(base.gameObject, iTween.Hash(new object[]
		{
			"x",
			6,
			"looptype",
			iTween.LoopType.loop
		}));
		thisImage.color = new Color(1f, 1f, 1f, 0f);
		// Staggers the images: index 3 starts fading in 0.6 s after index 0.
		float delay = value * 0.2f;
		iTween.ValueTo(base.gameObject, iTween.Hash(new object[]
		{
			"from",
			0,
			"to",
			1,
			"time",
			1,
			"delay",
			delay,
			"easetype",
			iTween.EaseType.linear,
			"onupdate",
			"MoveInUpadate",
			"onupdatetarget",
			base.gameObject,
			"oncomplete",
			"MoveInEnd",
			"oncompletetarget",
			base.gameObject
		}));
	}

	private void MoveInUpadate(float value)
	{
		thisImage.color = new Color(1f, 1f, 1f, value);
	}

	private void MoveInEnd()
	{
		iTween.ValueTo(base.gameObject, iTween.Hash(new object[]
		{
			"from",
			1,
			"to",
			0,
			"time",
			1,
			"delay",
			3f,
			"easetype",
			iTween.EaseType.linear,
			"onupdate",
			"MoveInUpadate2",
			"onupdatetarget",
			base.gameObject,
			"oncomplete",
			"MoveInEnd2",
			"oncompletetarget",
			base.gameObject
		}));
	}

	private void MoveInUpadate2(float value)
	{
		thisImage.color = new Color(1f, 1f, 1f, value);
	}

	private void MoveInEnd2()
	{
		MoveStop();
	}

	public void MoveStop()
	{
		// The shake loops forever, so this Stop is what ends it along with any fade.
		iTween.Stop(base.gameObject);
		base.gameObject.SetActive(false);
	}
}
