/*
 * Each frame sets this object's x to pvTrs x times 320 divided by the screen width, so on a
 * 640-wide screen an x of 100 becomes 50.
 */
using UnityEngine;

public class ZukanScPv : MonoBehaviour {
	public Transform pvTrs;
	float baiw;
	float pvPosx;

	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
		baiw = 320f/Screen.width;
		pvPosx = pvTrs.position.x;
		transform.position = new Vector3(pvPosx*baiw, transform.position.y, transform.position.z);
	}
}
