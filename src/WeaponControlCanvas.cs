/*
 * Runs the weapon selection screen. A carousel of six gun models, one active at a time, is cycled
 * by arrow buttons that wrap around, and two tab buttons swap the weapon and ammo panels by
 * playing open and close animations. Each frame, the lock icons follow the *_PURCHASE keys the
 * shop sets. It also grants 25 free coins with an 8-second button lock and loads the previous or
 * next scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class WeaponControlCanvas : MonoBehaviour {
	public GameObject ammo;
	public GameObject weapon;
	/// <summary>
	/// The arrow methods test and set indices 0–5 directly, so the array needs six entries with one
	/// active to step.
	/// </summary>
	public GameObject[] gunmodel;

	public Button ammoBT;
	public Button weaponBT;
	public Button FreeBT;
	public RawImage leftarrowBT;
	public RawImage RightArrowBT;


	public RawImage pistollock;
	public RawImage pistol_1lock;
	public RawImage Rifile_lock;
	public RawImage RPGlock;
	public RawImage machinelock;
	public RawImage sniperlock;

	void Start () {
		gunmodel [0].SetActive (true);
		gunmodel [1].SetActive (false);
		gunmodel [2].SetActive (false);
		gunmodel [3].SetActive (false);
		gunmodel [4].SetActive (false);
		gunmodel [5].SetActive (false);
	}
	/// <summary>
	/// A lock shows while its key is 0, which includes a key never set, since GetInt defaults to 0.
	/// </summary>
	void Update () {
		if (PlayerPrefs.GetInt ("PISTOL_PURCHASE") == 0) {
			pistollock.enabled = true;
		} else {
			pistollock.enabled = false;
		}
		if (PlayerPrefs.GetInt ("SHOTGUN_PURCHASE") == 0) {
			pistol_1lock.enabled = true;
		} else {
			pistol_1lock.enabled = false;
		}
		if (PlayerPrefs.GetInt ("AK47_PURCHASE") == 0) {
			Rifile_lock.enabled = true;
		} else {
			Rifile_lock.enabled = false;
		}
		if (PlayerPrefs.GetInt ("RPG_PURCHASE") == 0) {
			RPGlock.enabled = true;
		} else {
			RPGlock.enabled = false;
		}
		if (PlayerPrefs.GetInt ("MACHINEGUN_PURCHASE") == 0) {
			machinelock.enabled = true;
		} else {
			machinelock.enabled = false;
		}
		if (PlayerPrefs.GetInt ("SNIPER_PURCHASE") == 0) {
			sniperlock.enabled = true;
		} else {
			sniperlock.enabled = false;
		}
	
	}
	public void FindSoundObj()
	{
		GameObject ForSound = GameObject.Find ("ForSound");
		BGSound Sound = ForSound.GetComponent<BGSound> ();
		Sound.BTEffect ();
	}
	/// <summary>
	/// Hides every model and both arrows while ammo is shown. Switching which tab Button is enabled
	/// leaves only the opposite tab clickable.
	/// </summary>
	public void AmmoBT()
	{
		FindSoundObj ();
		gunmodel [0].SetActive (false);
		gunmodel [1].SetActive (false);
		gunmodel [2].SetActive (false);
		gunmodel [3].SetActive (false);
		gunmodel [4].SetActive (false);
		gunmodel [5].SetActive (false);
		leftarrowBT.enabled = false;
		RightArrowBT.enabled = false;
		ammo.GetComponent<Animation>().Play ("AmmoOPEN");
		weapon.GetComponent<Animation>().Play ("GunCLOSE");
		ammoBT.enabled = false;
		weaponBT.enabled = true;
	}
	/// <summary>
	/// Brings back model 0 as the visible weapon and re-enables the arrows.
	/// </summary>
	public void WeaponBT()
	{
		FindSoundObj ();
		gunmodel [0].SetActive (true);
		gunmodel [1].SetActive (false);
		gunmodel [2].SetActive (false);
		gunmodel [3].SetActive (false);
		gunmodel [4].SetActive (false);
		leftarrowBT.enabled = true;
		RightArrowBT.enabled = true;
		ammo.GetComponent<Animation>().Play ("AmmoCLOSE");
		weapon.GetComponent<Animation>().Play ("GunOPEN");
		ammoBT.enabled = true;
		weaponBT.enabled = false;

	}
	public void BackBT()
	{
		FindSoundObj ();
		Application.LoadLevel ("Splash");
	}
	public void NextBT()
	{
		FindSoundObj ();
		Application.LoadLevel ("Map");
	}
	/// <summary>
	/// Finds the first active model i and activates i+1, with 5 wrapping to 0. If no model is
	/// active, as after AmmoBT, nothing changes.
	/// </summary>
	public void rigtharrow()
	{
		FindSoundObj ();
		if (gunmodel [0].active) {
			gunmodel [0].SetActive (false);
			gunmodel [1].SetActive (true);
			gunmodel [2].SetActive (false);
			gunmodel [3].SetActive (false);
			gunmodel [4].SetActive (false);
			gunmodel [5].SetActive (false);
		} else if (gunmodel [1].active) {
			gunmodel [0].SetActive (false);
			gunmodel [1].SetActive (false);
			gunmodel [2].SetActive (true);
			gunmodel [3].SetActive (false);
			gunmodel [4].SetActive (false);
			gunmodel [5].SetActive (false);
		} else if (gunmodel [2].active) {
			gunmodel [0].SetActive (false);
			gunmodel [1].SetActive (false);
			gunmodel [2].SetActive (false);
			gunmodel [3].SetActive (true);
			gunmodel [4].SetActive (false);
			gunmodel [5].SetActive (false);
		}else if (gunmodel [3].active) {
			gunmodel [0].SetActive (false);
			gunmodel [1].SetActive (false);
			gunmodel [2].SetActive (false);
			gunmodel [3].SetActive (false);
			gunmodel [4].SetActive (true);
			gunmodel [5].SetActive (false);
		}else if (gunmodel [4].active) {
			gunmodel [0].SetActive (false);
			gunmodel [1].SetActive (false);
			gunmodel [2].SetActive (false);
			gunmodel [3].SetActive (false);
			gunmodel [4].SetActive (false);
			gunmodel [5].SetActive (true);
		}else if (gunmodel [5].active) {
			gunmodel [0].SetActive (true);
			gunmodel [1].SetActive (false);
			gunmodel [2].SetActive (false);
			gunmodel [3].SetActive (false);
			gunmodel [4].SetActive (false);
			gunmodel [5].SetActive (false);
		}
	}
	/// <summary>
	/// Mirror of rigtharrow: it tests from index 5 down, and 0 wraps to 5.
	/// </summary>
	public void leftarrow()
	{
		FindSoundObj ();
		if (gunmodel [5].active) {
			gunmodel [0].SetActive (false);
			gunmodel [1].SetActive (false);
			gunmodel [2].SetActive (false);
			gunmodel [3].SetActive (false);
			gunmodel [4].SetActive (true);
			gunmodel [5].SetActive (false);
		} else if (gunmodel [4].active) {
			gunmodel [0].SetActive (false);
			gunmodel [1].SetActive (false);
			gunmodel [2].SetActive (false);
			gunmodel [3].SetActive (true);
			gunmodel [4].SetActive (false);
			gunmodel [5].SetActive (false);
		}else if (gunmodel [3].active) {
			gunmodel [0].SetActive (false);
			gunmodel [1].SetActive (false);
			gunmodel [2].SetActive (true);
			gunmodel [3].SetActive (false);
			gunmodel [4].SetActive (false);
			gunmodel [5].SetActive (false);
		} else if (gunmodel [2].active) {
			gunmodel [0].SetActive (false);
			gunmodel [1].SetActive (true);
			gunmodel [2].SetActive (false);
			gunmodel [3].SetActive (false);
			gunmodel [4].SetActive (false);
			gunmodel [5].SetActive (false);
		} else if (gunmodel [1].active) {
			gunmodel [0].SetActive (true);
			gunmodel [1].SetActive (false);
			gunmodel [2].SetActive (false);
			gunmodel [3].SetActive (false);
			gunmodel [4].SetActive (false);
			gunmodel [5].SetActive (false);
		}else if (gunmodel [0].active) {
			gunmodel [0].SetActive (false);
			gunmodel [1].SetActive (false);
			gunmodel [2].SetActive (false);
			gunmodel [3].SetActive (false);
			gunmodel [4].SetActive (false);
			gunmodel [5].SetActive (true);
		}
	}
	/// <summary>
	/// Adds 25 coins regardless of balance, locks FreeBT for 8 seconds, then calls
	/// ShowIntersialGoogle on the "Ads" object's component, which must exist.
	/// </summary>
	public void FreeCoinsBT()
	{
		FindSoundObj ();
		StartCoroutine ("EnableFreecoinsBT");
		GameObject Ads = GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript ads = Ads.GetComponent<GoogleMobileAdsDemoScript>();
		ads.ShowIntersialGoogle ();
		PlayerPrefs.SetInt ("Total_Money", PlayerPrefs.GetInt ("Total_Money") + 25);
	}

	IEnumerator EnableFreecoinsBT()
	{
		// Disables only the Button component, so it stays visible; the wait uses scaled time.
		FreeBT.enabled = false;
		yield return new WaitForSeconds (8f);
		FreeBT.enabled = true;
	}

	public void MoreGames()
	{
		// Plays the click effect, then opens the store page in the system's URL handler.
		FindSoundObj ();
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
}
