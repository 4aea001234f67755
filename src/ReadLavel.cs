/*
 * Makes a UI Image blink while it is shown. Start caches the Image and hides the object. MoveIn
 * shows it and loops its alpha 1→0.5→1, each leg taking 0.3 s. MoveOut stops the tween and hides
 * it again.
 */
using UnityEngine;

public class ReadLavel : MonoBehaviour {

    UnityEngine.UI.Image thisImage;



	void Start () {
        thisImage = this.GetComponent<UnityEngine.UI.Image>();

		this.gameObject.SetActive(false);
	}

	public void MoveIn(){
		this.gameObject.SetActive(true);
		
		iTween.ValueTo(gameObject, iTween.Hash("from", 1, "to", 0.5f, "time", 0.3f,
		                                       "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear,
		                                       "onupdate", "MoveInUpdate", "onupdatetarget", this.gameObject));
	}
	
	void MoveInUpdate(float value){
        thisImage.color = new Color(1f, 1f, 1f, value);
	}

	public void MoveOut(){
		iTween.Stop(this.gameObject);
		this.gameObject.SetActive(false);
	}

}
