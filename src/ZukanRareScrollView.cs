/*
 * Builds two horizontal rows of collection entries, one S and one K, and shows or hides them by
 * mode. Setting must run first so the rows exist and the static arrays are filled. MoveIn then
 * sets Stc.zukanModeKey, shows the matching row and scroll view, and slides charaBox into place.
 * Close hides that row and scroll view again.
 */
using UnityEngine;

public class ZukanRareScrollView : MonoBehaviour {
	public RareKochoObj rareKochoObjCs;
	public RareSetoObj rareSetoObjCs;
	public GameObject kochoBox;
	public GameObject setoBox;
	public GameObject charaBox;
	public GameObject setoSv;
	public GameObject kochoSv;
	public Material noneMat;
	float objLength = 1.9f;

	/// <summary>
	/// Each array has a fixed 500 slots, so Setting needs rareSetoMax and rareKochoMax to be at
	/// most 500.
	/// </summary>
	public static GameObject[] zKochoObjAry = new GameObject[500];
	public static GameObject[] zSetoObjAry = new GameObject[500];
	public static string objNameSeto=string.Empty;
	public static string objNameKocho=string.Empty;

	public void Setting(){
		for(int i=0; i<Stc.rareSetoMax; i++){
			GameObject prefabObj = rareSetoObjCs.PrefubObjSet(i);
			GameObject setoObj = Instantiate(prefabObj);
			setoObj.transform.parent = setoBox.transform;
			
			// Entries are spaced objLength apart, so entry 3 sits at local x 5.7.
			setoObj.transform.localPosition = new Vector3(objLength*i, 0, 0);
			setoObj.transform.localEulerAngles = new Vector3(0, 200f, 0);
			
			zSetoObjAry[i] = setoObj;
			//image
			if(RareSetoObj.zukanSetoGetAry[i]==0){
				GameObject defaultObj = setoObj.transform.Find("default").gameObject;
				defaultObj.GetComponent<Renderer>().material = noneMat;
			}
		}
		setoBox.SetActive(false);
		
		for(int i=0; i<Stc.rareKochoMax; i++){
			GameObject prefabObj = rareKochoObjCs.PrefubObjSet(i);
			GameObject kochoObj = Instantiate(prefabObj);
			kochoObj.transform.parent = kochoBox.transform;
			
			kochoObj.transform.localPosition = new Vector3(objLength*i, 0, 0);
			kochoObj.transform.localEulerAngles = new Vector3(0, 200f, 0);
			
			zKochoObjAry[i] = kochoObj;
			//image
			if(RareKochoObj.zukanKochoGetAry[i]==0){
				GameObject defaultObj = kochoObj.transform.Find("default").gameObject;
				defaultObj.GetComponent<Renderer>().material = noneMat;
			}
		}
		kochoBox.SetActive(false);
	}

	public void MoveIn(int value){
		Stc.zukanModeKey = value;
		charaBox.transform.localPosition = new Vector3(0, -8, 0);
		if(value==2){
			setoBox.SetActive(true);
			setoSv.SetActive(true);
		}else if(value==3){
			kochoBox.SetActive(true);
			kochoSv.SetActive(true);
		}
		// charaBox starts at local y -8 and reaches 0 in 0.2 seconds, after which the empty
		// MoveInEnd is called.
		iTween.MoveTo(charaBox, iTween.Hash("y",0, "islocal",true, "time",0.2f, "easetype",iTween.EaseType.linear,
		                                    "oncomplete","MoveInEnd", "oncompletetarget",gameObject));
	}

	void MoveInEnd(){
		
	}
	
	public void Close(int value){
		if(value==2){
			setoSv.SetActive(false);
			setoBox.SetActive(false);
		}else if(value==3){
			kochoSv.SetActive(false);
			kochoBox.SetActive(false);
		}
	}
}
