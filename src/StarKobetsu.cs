/*
 * Shows or hides its own GameObject when StarGroup calls StarActive.
 */
using UnityEngine;

public class StarKobetsu : MonoBehaviour {

	public void StarActive(bool bl){
		gameObject.SetActive(bl);
	}
}
