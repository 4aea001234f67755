using UnityEngine;

/// <summary>
/// Student icons of the gained or lost panel; SetoPlus shows one icon a student.
/// </summary>
public class PlusSetoGroup : MonoBehaviour {
	public GameObject[] setoObjAry = new GameObject[10];

	public void SetoActive(int value){
		// e.g. 3 shows the first three icons and hides the rest.
		for(int i=0; i<setoObjAry.Length; ++i){
			setoObjAry[i].SetActive(i < value);
		}
	}
}
