/*
 * Each frame shows the S entry name in mode 2 and the K entry name otherwise, caching the Text
 * component on the first frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZukanNameText : MonoBehaviour {
	bool firstFlag;
	Text tex;

	void Update () {
		if(firstFlag==false){
			firstFlag = true;
			tex = GetComponent<Text>();
		}
		if(Stc.zukanModeKey==2){
			tex.text = ZukanRareScrollView.objNameSeto;
		}else{
			tex.text = ZukanRareScrollView.objNameKocho;
		}
	}
}
