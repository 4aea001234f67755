using UnityEngine;

public class Event_Pachi : MonoBehaviour
{
	public GameObject[] eventObjAry = new GameObject[6];

	public void MoveIn()
	{
		iTween.ValueTo(base.gameObject, iTween.Hash(new object[]
		{
			"from",
			0,
			"to",
			7,
			"time",
			2,
			"delay",
			0.2f,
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
		// The value runs from 0 to 7 over 2 seconds, so the objects turn on from index 5 down to 0,
		// one every 2/7 of a second; at 6 and above nothing changes, and objects stay on until
		// MoveStop.
		if (value >= 6f)
		{
		}
		else if (value >= 5f)
		{
			eventObjAry[0].SetActive(true);
		}
		else if (value >= 4f)
		{
			eventObjAry[1].SetActive(true);
		}
		else if (value >= 3f)
		{
			eventObjAry[2].SetActive(true);
		}
		else if (value >= 2f)
		{
			eventObjAry[3].SetActive(true);
		}
		else if (value >= 1f)
		{
			eventObjAry[4].SetActive(true);
		}
		else if (value >= 0f)
		{
			eventObjAry[5].SetActive(true);
		}
	}

	private void MoveInEnd()
	{
	}

	public void MoveStop()
	{
		iTween.Stop(base.gameObject);
		// Assumes eventObjAry holds at least 6 objects.
		for (int i = 0; i < 6; i++)
		{
			eventObjAry[i].SetActive(false);
		}
	}
}
