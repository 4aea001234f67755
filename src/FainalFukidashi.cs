/*
 * Keeps a speech-bubble image fully visible for 2 s, fades it out over 0.3 s, then moves it to
 * local position (-800, 180).
 */
using UnityEngine;
using UnityEngine.UI;

public class FainalFukidashi : MonoBehaviour
{
	private Image thisImage;

	private RectTransform thisRect;

	private void Start()
	{
		// Cached in Start, so FadeIn must not be called before Start has run.
		thisImage = GetComponent<Image>();
		thisRect = GetComponent<RectTransform>();
	}

	public void FadeIn()
	{
		thisImage.color = new Color(1f, 1f, 1f, 1f);
		iTween.ValueTo(base.gameObject, iTween.Hash(new object[]
		{
			"from",
			1,
			"to",
			0,
			"time",
			0.3f,
			"delay",
			2f,
			"easetype",
			iTween.EaseType.linear,
			"onupdate",
			"FadeInUpdate",
			"onupdatetarget",
			base.gameObject,
			"oncomplete",
			"FadeInEnd",
			"oncompletetarget",
			base.gameObject
		}));
	}

	private void FadeInUpdate(float value)
	{
		thisImage.color = new Color(1f, 1f, 1f, value);
	}

	private void FadeInEnd()
	{
		// FadeIn resets only the alpha, so the image stays at this position until something else
		// moves it.
		thisRect.localPosition = new Vector3(-800f, 180f, 0f);
	}
}
