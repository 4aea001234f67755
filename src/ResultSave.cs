/*
 * Stores the current title as the last one played and adds setoPlus to setoTotal, clamped between
 * its floor and ceiling.
 */
using UnityEngine;

public class ResultSave : MonoBehaviour {
	
	
	public void DataSave () {
		
		Debug.Log("セーブ");
		
		
		Stc.lastText = Stc.nowText;
		Stc.lastGobi = Stc.gobi1;
		
		Stc.setoTotal += Stc.setoPlus;
		Stc.setoTotal = Mathf.Clamp(Stc.setoTotal, Stc.setoTotalFloor, Stc.setoTotalCeil);
		
		Stc.onePlayFlag = true;
	}
	
}
