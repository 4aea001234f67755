/*
 * Flashes a pink tint on an image. Alpha rises from 0 to 0.7 over 0.4 s, waits 0.2 s, and falls
 * back to 0 over 0.4 s. MoveStop then resets the colour and hides the object. iTween finds the
 * callbacks by name on this GameObject, so renaming these private methods breaks the chain.
 */
using UnityEngine;
using UnityEngine.UI;

public class Event_EroWao : MonoBehaviour
{
	public Image thisImage;

	public void MoveIn()
	{
		thisImage.color = new Color(1f, 0.55f, 1f, 0f);
		base.gameObject.SetActive(true);
		iTween.ValueTo(base.gameObject, iTween.Hash(new object[]
		{
			"from",
			0,
			"to",
			0.7f,
			"time",
			0.4f,
			"easetype",
			iTween.EaseType.linear,
			"onupdate",
			"MoveInUpdate",
			"onupdatetarget",
			base.gameObject,
			"oncomplete",
			"MoveInEnd",
			"oncompletetarget",
			base.gameObject
		}));
	}

	private void MoveInUpdate(float value)
	{
		thisImage.color = new Color(1f, 0.55f, 1f, value);
	}

	private void MoveInEnd()
	{
		iTween.ValueTo(base.gameObject, iTween.Hash(new object[]
		{
			"from",
			0.7f,
			"to",
			0,
			"time",
			0.4f,
			"delay",
			0.2f,
			"easetype",
			iTween.EaseType.linear,
			"onupdate",
			"MoveInUpdate2",
			"onupdatetarget",
			base.gameObject,
			"oncomplete",
			"MoveInEnd2",
			"oncompletetarget",
			base.gameObject
		}));
	}

	private void MoveInUpdate2(float value)
	{
		thisImage.color = new Color(1f, 0.55f, 1f, value);
	}

	private void MoveInEnd2()
	{
		MoveStop();
	}

	public void MoveStop()
	{
		// Calling this early also cancels any running fade, so the flash can be ended at any
		// point.
		iTween.Stop(base.gameObject);
		thisImage.color = new Color(1f, 1f, 1f, 0f);
		base.gameObject.SetActive(false);
	}
}
