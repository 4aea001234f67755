/*
 * Spins the result camera around a pivot while ResultBoard.camRotFlagNo is non-zero. On the first
 * frame at 1, it places camBox, the pivot and the camera in a fixed pose, then raises the flag to
 * 2 so this happens once. Every non-zero frame turns the pivot 360 × rotSpeed degrees per second
 * about y, which is 7.2 degrees per second at 0.02, or one full turn in 50 s.
 */
using UnityEngine;

public class ResultRotation : MonoBehaviour {

	public GameObject camBox;
	public GameObject mainCam;
	public GameObject pivot;
	public static float rotSpeed = 0.02f;


	void Update () {
		
		if(ResultBoard.camRotFlagNo == 0){
			return;
		}
		
		if(ResultBoard.camRotFlagNo == 1){
			
			ResultBoard.camRotFlagNo++;
			
			camBox.transform.position = new Vector3(-9.1f, 0.64f, 16.43f);
			camBox.transform.eulerAngles = new Vector3(0, 0, 0);
			pivot.transform.localPosition = new Vector3(0, 4, -4);
			pivot.transform.localEulerAngles = new Vector3(0, 0, 0);
			
			mainCam.transform.localPosition = new Vector3(0, 0, -10);
			mainCam.transform.localEulerAngles = new Vector3(20, 0, 0);
		}
		
		pivot.transform.Rotate(0, 360 * Time.deltaTime * rotSpeed, 0);
	}
		
}
