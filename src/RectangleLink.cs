using UnityEngine;

public class RectangleLink : MonoBehaviour {


	/// <summary>
	/// The Windows editor only logs; Android opens the Play page, and every other platform opens
	/// the App Store page.
	/// </summary>
	public void PushLinkButton () {
		//--OSごとのリンク--
		if(Application.platform == RuntimePlatform.WindowsEditor){
			//---エディタ---
			Debug.Log("Unityレビューページ");
		}
		else if(Application.platform == RuntimePlatform.Android){
			//---Android---
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample_Developer");
		}
		else{
			//---それ以外---
			Application.OpenURL("https://itunes.apple.com/jp/developer/sample-developer/id000000000");
		}
		
		
	}
}
