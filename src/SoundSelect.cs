using UnityEngine;
public class SoundSelect : MonoBehaviour {

	public BtnSkyView btnSkyViewCs;

	public Bokurano bokuranoCs;
	public MyAudio[] soundAry=new MyAudio[3];

	/// <summary>
	/// soundBgmFlag holds the track index plus one, so 0 never matches a track; value 9 stores 9,
	/// meaning no track.
	/// </summary>
	public void SoundSelectIn(int value){

		for(int i=0; i<soundAry.Length; ++i){
			// Lyrics are stopped whenever any track stops, not just track 1.
			if(Stc.soundBgmFlag==(i+1)){
				soundAry[i].Stop();
				bokuranoCs.KashiDispStop();
			}	
		}

		for(int i=0; i<soundAry.Length; ++i){
			if(value==i){
				Stc.soundBgmFlag=i+1;
				soundAry[value].Play();

				// Track 1 is the one with lyrics.
				if(value==1){
					bokuranoCs.KashiDisp();
				}
			}
		}

		if(value==9){
			Stc.soundBgmFlag=9;
		}
		
		btnSkyViewCs.SoundBtnImageChenge(value);
	}
}
