/*
 * Passes a value into the attached PlayMaker FSM. keyChange writes n to sqSetoTotalMatta and then
 * sets sqPlayKey to 2.
 */
using UnityEngine;

public class FsmAdMove : MonoBehaviour
{
	private PlayMakerFSM moveFsm;

	private void Start()
	{
		moveFsm = GetComponent<PlayMakerFSM>();
	}

	private void Update()
	{
	}

	public void keyChange(int n)
	{
		// moveFsm is set in Start, so keyChange before Start fails.
		moveFsm.FsmVariables.GetFsmInt("sqSetoTotalMatta").Value = n;
		moveFsm.FsmVariables.GetFsmInt("sqPlayKey").Value = 2;
	}
}
