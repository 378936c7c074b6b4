/*
 * Counts down a shared time budget each frame, shows it as minutes and seconds, and when it runs
 * out pauses the game, shows the lose canvas and calls ShowIntersialGoogle on the "Ads" object.
 */
using UnityEngine;
using UnityEngine.UI;
public class Timer : MonoBehaviour 
{
	private string minsDisplay; 
	private string secsDisplay; 
	public Text temp;
	public Canvas youlosscanvas;
	public Button PauseBT;
	public Button TimeYesBT;
	public Button TimeNoBT;
	/// <summary>
	/// Static, so it is shared by every Timer and is not reset by a scene reload unless something
	/// assigns it; 300 s starts the display at 5:00.
	/// </summary>
	public static float timer = 300f;
	// Use this for initialization
	void Start () {
		youlosscanvas.enabled = false;
	 }
	// Update is called once per frame
	void Update () 
	{
		timer -= Time.deltaTime;
		if(timer > 0)
		{
			// Example: at 125.4 the minutes are 2, and 125.4 − 120 = 5.4 is not above 10, so the
			// seconds are padded to "05" and the label reads "2  : 05".
			minsDisplay = ((int)timer / 60).ToString();
			secsDisplay = ((int)timer).ToString();
			if((timer - int.Parse(minsDisplay) * 60) > 10)
			{ 
				secsDisplay = ((int)timer - int.Parse(minsDisplay) * 60).ToString(); 
				}
			else
			{ 
				secsDisplay = "0" + ((int)timer - int.Parse(minsDisplay) * 60).ToString();
			}
		}
		
		
		temp.text = minsDisplay + "  : " + secsDisplay;
	
		if (timer <= 0) {
			Time.timeScale = 0f;
			youlosscanvas.enabled = true;
			// With timeScale at 0, deltaTime is 0, so the timer stays at 1 and this block doesn't
			// fire again on later frames.
			timer = 1;

			GameObject Ads = GameObject.Find ("Ads");
			GoogleMobileAdsDemoScript ads = Ads.GetComponent<GoogleMobileAdsDemoScript>();
			ads.ShowIntersialGoogle ();
		}
	}
	public void RateUsBT()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
	}

		


}
