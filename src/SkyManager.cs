/*
 * Sets the sky and house sprites on four renderers each from the shared Stc.tenki and Stc.nowHour.
 * StartSet picks the weather sky and starts the rain or snow particles. SkySet changes the scene
 * by hour, and SkyReSet restores the default sprites, stops the particles and sets tenki to 0.
 * SkyReSet reads tenki before clearing it, so it has to run while tenki still holds the value
 * StartSet used.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkyManager : MonoBehaviour {
	public Sprite SkySprA;
	public Sprite SkySprB;
	public Sprite SkySprC;	
	public Sprite SkySprD;

	public Sprite HouseSprA;	
	public Sprite HouseSprB;

	public SpriteRenderer SkyRenA;
	public SpriteRenderer SkyRenB;
	public SpriteRenderer SkyRenC;	
	public SpriteRenderer SkyRenD;

	public SpriteRenderer HouseRenA;
	public SpriteRenderer HouseRenB;
	public SpriteRenderer HouseRenC;	
	public SpriteRenderer HouseRenD;

	public GameObject KumoObj;
	public GameObject HoshiObj;

	public GameObject skyPanel;
	public Image spImg;

	public ParticleSystem parRain;
	public ParticleSystem parSnow;

	public MyAudio sound115;
	public MyAudio sound116;

	public void StartSet(){

		// tenki 1 plays parRain and tenki 2 plays parSnow, and both set all four skies to SkySprD.
		if(Stc.tenki==1||Stc.tenki==2){

			SkyRenA.sprite=SkySprD;
			SkyRenB.sprite=SkySprD;
			SkyRenC.sprite=SkySprD;	
			SkyRenD.sprite=SkySprD;

			if(Stc.tenki==1){
				parRain.Play();

			}else if(Stc.tenki==2){
				parSnow.Play();
			}
		}
	}

	public void SkySet(){
		// An hour of 11 or later wins over any weather. At hour 10, only tenki 0 changes anything,
		// so hour 10 with tenki 1 leaves the sky as it is.
		if(Stc.nowHour>=11){
			skyPanel.SetActive(true);
			spImg.color=new Color(0f, 0f, 0.23f, 0.19f);

			SkyRenA.sprite=SkySprC;
			SkyRenB.sprite=SkySprC;
			SkyRenC.sprite=SkySprC;	
			SkyRenD.sprite=SkySprC;

			HouseRenA.sprite=HouseSprB;
			HouseRenB.sprite=HouseSprB;
			HouseRenC.sprite=HouseSprB;	
			HouseRenD.sprite=HouseSprB;

			// tenki 1 keeps the clouds and plays no sound, tenki 2 only hides the clouds, and any
			// other value also shows the stars and plays SoundDog one second later.
			if(Stc.tenki==2){
				KumoObj.SetActive(false);

			}else if(Stc.tenki!=1){

				Invoke("SoundDog",1f);

				KumoObj.SetActive(false);
				HoshiObj.SetActive(true);
			}

		}else if(Stc.nowHour>=9&&Stc.tenki==0){
			skyPanel.SetActive(true);
			spImg.color=new Color(1f, 0.54f, 0f, 0.05f);

			// Invoke finds the method by its string name, so renaming SoundCorw breaks this call
			// without any compile error.
			Invoke("SoundCorw",1.5f);

			SkyRenA.sprite=SkySprB;
			SkyRenB.sprite=SkySprB;
			SkyRenC.sprite=SkySprB;	
			SkyRenD.sprite=SkySprB;
		}
	}

	public void SkyReSet(){

		skyPanel.SetActive(false);

		KumoObj.SetActive(true);
		HoshiObj.SetActive(false);

		SkyRenA.sprite=SkySprA;
		SkyRenB.sprite=SkySprA;
		SkyRenC.sprite=SkySprA;	
		SkyRenD.sprite=SkySprA;

		HouseRenA.sprite=HouseSprA;
		HouseRenB.sprite=HouseSprA;
		HouseRenC.sprite=HouseSprA;	
		HouseRenD.sprite=HouseSprA;

		if(Stc.tenki==1){
			parRain.Stop();
			parRain.Clear();

		}else if(Stc.tenki==2){
			parSnow.Stop();
			parSnow.Clear();
		}

		// This is cleared only after the particle choice above, which depends on the old value.
		Stc.tenki=0;
	}

	void SoundCorw(){
		sound115.Play();
	}

	void SoundDog(){
		sound116.Play();
		sound116.FadeStop(2f,2f);
	}
}
