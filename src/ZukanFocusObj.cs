/*
 * Highlights the collection entry whose world x lies within 0.95 of 53 by enlarging and spinning
 * it. On entering that band it publishes the entry's name, and for K entries a hint code, through
 * statics that ZukanNameText and ZukanScroll read each frame.
 */
using UnityEngine;

public class ZukanFocusObj : MonoBehaviour {
	bool oneFlag1;
	bool oneFlag2;
	float focusX = 53f;
	float focusRange = 0.95f;
	
	void Update () {
		if(Stc.zukanModeKey==0 || Stc.zukanModeKey==1 || Stc.zukanModeKey==9){
			return;
		}
		// The two flags latch so that the enter branch and the leave branch each run once per
		// crossing, while the rotation keeps going every frame inside the band.
		if(focusX - focusRange < transform.position.x && transform.position.x < focusX + focusRange){
			transform.Rotate(0, 360 * Time.deltaTime / 4, 0);
			if(oneFlag1==true){
				return;
			}
			oneFlag1 = true;
			oneFlag2 = false;
			transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);

			string objType = gameObject.name.Substring(0,1);
			// Characters seven to nine of the object name must be digits: a segment of 004 gives
			// objNo 4, which is shown as No.5.
			int objNo = int.Parse(gameObject.name.Substring(6,3));
			int tNo = objNo+1;
			string dispNo = tNo.ToString();

			if(objType=="S" && Stc.zukanModeKey==2){
				ZukanRareScrollView.objNameSeto = "No."+dispNo+" "+RareSetoObj.rareSetoNameAry[objNo];
				if(RareSetoObj.zukanSetoGetAry[objNo]==0){
					ZukanRareScrollView.objNameSeto = "No."+dispNo+" ？？？";
				}
			}else if(objType=="K" && Stc.zukanModeKey==3){
				ZukanRareScrollView.objNameKocho = "No."+dispNo+" "+RareKochoObj.rareKochoNameAry[objNo];
				if(RareKochoObj.zukanKochoGetAry[objNo]==0){
					ZukanRareScrollView.objNameKocho = "No."+dispNo+" ？？？";
					if(RareKochoObj.zukanKochoHintAry[objNo]==0){
						ZukanScroll.rareKochoHintKey = objNo+9000;
					}else{
						ZukanScroll.rareKochoHintKey = objNo+8000;
					}
				}else{
					ZukanScroll.rareKochoHintKey = objNo+7000;
				}
			}
		}else{
			if(oneFlag2==true){
				return;
			}
			oneFlag1 = false;
			oneFlag2 = true;
			transform.localScale = new Vector3(1f, 1f, 1f);
			transform.localEulerAngles = new Vector3(0, 200f, 0);
		}
	}
}
