/*
 * Moves this object in step with a scroll view's content. In mode 3 it also shows the hint button
 * or the hint text that matches rareKochoHintKey, which ZukanFocusObj sets.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZukanScroll : MonoBehaviour {
	public static int moveKey = 1;
	float x;
	public Transform pvTrs;
	Vector3 pvMoveV3;
	public Transform pvTrs2;
	Vector3 pvMoveV32;

	public static int rareKochoHintKey;
	public Text kochoHintText;
	public GameObject hintBtn;
	bool rewardFlag=true;
	public ADNW_Manager adnwManaCs;
	
	void Start () {
		// The start positions act as the zero point, so before any scroll x is 184.676 times
		// 0.017, about 3.14.
		pvMoveV3 = pvTrs.position;
		pvMoveV32 = pvTrs2.position;
	}
	
	void Update () {
		if(moveKey==1){
			if(Stc.zukanModeKey==2){
				x = pvTrs.position.x - pvMoveV3.x + 184.676f;
				x *= 0.017f;
				transform.localPosition = new Vector3(x, transform.localPosition.y, transform.localPosition.z);
			}else if(Stc.zukanModeKey==3){
				x = pvTrs2.position.x - pvMoveV32.x + 184.676f;
				x *= 0.017f;
				transform.localPosition = new Vector3(x, transform.localPosition.y, transform.localPosition.z);
				
				if(rewardFlag==true){
					// Codes in the 9000s mean uncollected without a hint and show the button; the
					// 8000s show hint text indexed by entry number; the 7000s mean collected and
					// show neither.
					if(9000<=rareKochoHintKey && rareKochoHintKey<=9999){
						if(hintBtn.activeSelf==false){
							hintBtn.SetActive(true);
						}
						kochoHintText.text = string.Empty;
						// In every band the button is hidden whenever PreparedCheck returns false.
						if(adnwManaCs.PreparedCheck()==false){
							hintBtn.SetActive(false);
						}
						
					}else if(8000<=rareKochoHintKey && rareKochoHintKey<=8999){
						if(hintBtn.activeSelf==true){
							hintBtn.SetActive(false);
						}
						kochoHintText.text = RareKochoObj.hintText[rareKochoHintKey-8000];
						if(adnwManaCs.PreparedCheck()==false){
							hintBtn.SetActive(false);
						}
						
					}else if(7000<=rareKochoHintKey && rareKochoHintKey<=7999){
						if(hintBtn.activeSelf==true){
							hintBtn.SetActive(false);
						}
						kochoHintText.text = string.Empty;
						if(adnwManaCs.PreparedCheck()==false){
							hintBtn.SetActive(false);
						}
					}
				}
			}
		}
	}
}
