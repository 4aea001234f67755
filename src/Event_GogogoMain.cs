/*
 * Drives seven Event_GogogoSub images together. MoveIn passes each its index so they appear
 * staggered, and MoveStop stops them all.
 */
using UnityEngine;

public class Event_GogogoMain : MonoBehaviour
{
	public GameObject[] eventObjAry = new GameObject[7];

	/// <summary>
	/// Filled in Start; eventObjAry must hold at most seven entries, and MoveIn or MoveStop before
	/// Start would meet null entries.
	/// </summary>
	private Event_GogogoSub[] eventCsAry = new Event_GogogoSub[7];

	private void Start()
	{
		for (int i = 0; i < eventObjAry.Length; i++)
		{
			eventCsAry[i] = eventObjAry[i].GetComponent<Event_GogogoSub>();
		}
	}

	public void MoveIn()
	{
		for (int i = 0; i < eventObjAry.Length; i++)
		{
			eventCsAry[i].MoveIn(i);
		}
	}

	public void MoveStop()
	{
		for (int i = 0; i < eventObjAry.Length; i++)
		{
			eventCsAry[i].MoveStop();
		}
	}
}
