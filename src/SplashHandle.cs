/*
 * Drives the title screen. On first launch it turns sound on, then sets the sound icon and
 * background music from the stored setting, and shows a banner half a second after start.
 * "Zombi_Game_Sound" (1 on, 0 off) is the single sound setting; the toggle button flips it and
 * updates the icon and music together. The other buttons play the click effect, then change scene,
 * quit, or call the component on the "Ads" object.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;
public class SplashHandle : MonoBehaviour {
	
	bool Sound = true;
	public RawImage Sound_Icon_Image;
	public Texture Sound_Icon_On;
	public Texture Sound_Icon_off;
	public Animation Sharing_Animation;
	void Start () {
		// "Zombie" is 0 only if it was never set, so sound is turned on exactly once. Setting the
		// key to 100 lets later launches keep the player's choice.
		if (PlayerPrefs.GetInt ("Zombie") == 0) {
			PlayerPrefs.SetInt ("Zombi_Game_Sound", 1);
			PlayerPrefs.SetInt ("Zombie", 100);
		}
		if (PlayerPrefs.GetInt ("Zombi_Game_Sound") == 1) {
			AudioListener.volume = 1;
		}
			Sound_Chack ();
		StartCoroutine ("BannerAdd");
	
	}

	/// <summary>
	/// Waits 0.5 s before the lookup and, unlike the other handlers, skips the call if there is no
	/// "Ads" object.
	/// </summary>
	IEnumerator BannerAdd() {
		yield return new WaitForSeconds(0.5f);
		GameObject Ads = GameObject.Find ("Ads");
		if (Ads != null) {
			GoogleMobileAdsDemoScript ads = Ads.GetComponent<GoogleMobileAdsDemoScript> ();
			ads.ShowBannerAds ();
		}
	}
	void Update () {
	}

	/// <summary>
	/// With 1 the icon shows on and splash music plays; with 0 it shows off and splash music stops.
	/// Both cases stop play-area music, and any other stored value changes nothing.
	/// </summary>
	public void Sound_Chack()
	{
		if (PlayerPrefs.GetInt ("Zombi_Game_Sound") == 1) {
			Sound_Icon_Image.texture = Sound_Icon_On;

			GameObject ForSound = GameObject.Find ("ForSound");
			BGSound Sound = ForSound.GetComponent<BGSound>();
			Sound.Splash_BG_Play ();
			Sound.Play_Area_BG_Stop ();


		} else if (PlayerPrefs.GetInt ("Zombi_Game_Sound") == 0) {
			Sound_Icon_Image.texture = Sound_Icon_off;

			GameObject ForSound = GameObject.Find ("ForSound");
			BGSound Sound = ForSound.GetComponent<BGSound>();
			Sound.Splash_BG_Stop ();
			Sound.Play_Area_BG_Stop ();
		}

	}




	/// <summary>
	/// Flips the setting and only starts or stops splash music; AudioListener.volume is not
	/// touched.
	/// </summary>
	public void BT_Sound_Click()
	{

		if (PlayerPrefs.GetInt ("Zombi_Game_Sound") == 1) {
			PlayerPrefs.SetInt ("Zombi_Game_Sound", 0);

			Sound_Icon_Image.texture = Sound_Icon_off;
			GameObject ForSound = GameObject.Find ("ForSound");
			BGSound Sound = ForSound.GetComponent<BGSound>();
			Sound.Splash_BG_Stop ();
		} else if (PlayerPrefs.GetInt ("Zombi_Game_Sound") == 0) {
			PlayerPrefs.SetInt ("Zombi_Game_Sound", 1);

			Sound_Icon_Image.texture = Sound_Icon_On;
			GameObject ForSound = GameObject.Find ("ForSound");
			BGSound Sound = ForSound.GetComponent<BGSound>();
			Sound.Splash_BG_Play ();
		}

	}
	public void BTSound() {
		GameObject ForSound = GameObject.Find ("ForSound");
		BGSound Sound = ForSound.GetComponent<BGSound>();
		Sound.BTEffect ();
	}

	public void BT_Play_Click()
	{
		BTSound ();
		// The scene name must be in the build settings for LoadLevel to find it.
		Application.LoadLevel ("LevelChoose");
	}

	public void BT_More_Games_Click()
	{
		BTSound ();
		GameObject Ads = GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript ads = Ads.GetComponent<GoogleMobileAdsDemoScript>();
		ads.More_Game_BT ();
	}

	public void BT_RateUs_Click()
	{
		BTSound ();
		GameObject Ads = GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript ads = Ads.GetComponent<GoogleMobileAdsDemoScript>();
		ads.Rate_Us_BT ();
	}

	public void BT_Exit_Click()
	{
		BTSound ();
		Application.Quit ();
	}
	public void BT_Share_Click() 
	{
		// The clip names must match clips on Sharing_Animation.
		Sharing_Animation.Play ("Sharing");
	}
	public void BT_Share_Close_Click()
	{
		Sharing_Animation.Play ("Shering_Close");
	}

	public void PrivacyPolicyClick()
	{
		Application.OpenURL ("http://studio.example/privacy_policy.php");
	}


}
