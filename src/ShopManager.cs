/*
 * Runs the in-game shop. Tapping a weapon shows its model, and if its stored purchase flag is 0 it
 * opens a confirmation canvas; YesBT then takes the price from the coin balance and sets the flag.
 * State that lasts beyond the scene lives in PlayerPrefs: the "Total_Money" balance, one
 * *_PURCHASE flag and one *_AMO count per weapon, which Update copies to the labels. A weapon
 * click must come before YesBT, because it stores in conform which weapon is pending. Ammo buttons
 * spend coins at once, and a short balance opens the no-coins canvas, whose free-coins button
 * grants 25 coins.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ShopManager : MonoBehaviour {
	public Text totalmoney;

	public Canvas conformCanvas;
	public Canvas NoCoinsCanvas;
	public Button FreecoinsBT_NoCoinsCanvas;
	/// <summary>
	/// Pending weapon code set by the click handlers and read by YesBT: 1 pistol, 2 shotgun, 3
	/// AK47, 4 machine gun, 5 rocket launcher, 6 sniper. It starts at 0, which matches no branch,
	/// so YesBT does nothing until an unowned weapon has been clicked.
	/// </summary>
	int conform;





	/// <summary>
	/// Preview models at indices 0–5, in the same order as conform minus one. Every click handler
	/// touches all six indices, so the array needs at least six elements.
	/// </summary>
	public GameObject[] GunModel;


	/// <summary>
	/// Weapon prices in coins, checked against and subtracted from "Total_Money".
	/// </summary>
	int PistolPrize = 2100;
	int ShotGunPrize = 2500;
	int Ak47Prize=3000;
	int MachinegunPrize = 3500;

	int RocketlauncharPrize = 4000;
	int SniperPrize = 5000;

	/// <summary>
	/// Ammo pack prices; the number of rounds each pack adds is fixed in the ammo methods below.
	/// </summary>
	int PistolamoPrize = 100;
	int ShotGunamoPrize = 200;
	int Ak47AmoPrize = 500;
	int MachigunAmoPrize = 1000;
	int RpgAmoPrize = 500;
	int SniperAmoPrize = 200;

	/// <summary>
	/// Per Update, pistol_1Ammo shows the SHOTGUN_AMO key and rifileammo shows AK47_AMO.
	/// </summary>
	public Text pistolammo;
	public Text pistol_1Ammo;
	public Text rifileammo;
	public Text machineGunAmmo;
	public Text rpgammo;
	public Text sniperAmmo;



	/// <summary>
	/// Assumes a "Ads" object with that component exists; GameObject.Find returns null otherwise
	/// and the GetComponent call throws.
	/// </summary>
	void Start () {
		conformCanvas.enabled = false;
		NoCoinsCanvas.enabled = false;
		GameObject Ads = GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript ads = Ads.GetComponent<GoogleMobileAdsDemoScript>();
		ads.HideBannerAds ();

	}
	

	/// <summary>
	/// Reads PlayerPrefs every frame, so a change to these keys from any script appears on the next
	/// frame. GetInt returns 0 for a key never set, so a fresh install shows 0 everywhere.
	/// </summary>
	void Update () {
		totalmoney.text = ""+PlayerPrefs.GetInt ("Total_Money");
		pistolammo.text=""+PlayerPrefs.GetInt("PISTOL_AMO");
		pistol_1Ammo.text=""+PlayerPrefs.GetInt("SHOTGUN_AMO");
		rifileammo.text=""+PlayerPrefs.GetInt("AK47_AMO");
		machineGunAmmo.text=""+PlayerPrefs.GetInt("MACHINEGUN_AMO");
		rpgammo.text=""+PlayerPrefs.GetInt("RPG_AMO");
		sniperAmmo.text=""+PlayerPrefs.GetInt("SNIPER_AMO");

	}


	/// <summary>
	/// Plays the click effect through the BGSound on the "ForSound" object; every button handler
	/// here calls it.
	/// </summary>
	public void FindSoundObj()
	{
		GameObject ForSound = GameObject.Find ("ForSound");
		BGSound Sound = ForSound.GetComponent<BGSound> ();
		Sound.BTEffect ();
	}
	/// <summary>
	/// Each branch checks the purchase flag again, so an owned weapon is never charged twice.
	/// Example: with 3000 coins and conform 2, 3000 &gt;= 2500, the balance becomes 500 and
	/// SHOTGUN_PURCHASE becomes 1. With 2000 coins, the confirmation stays open and the no-coins
	/// canvas appears as well.
	/// </summary>
	public void YesBT()
	{
		 if (conform == 1) {
			if (PlayerPrefs.GetInt ("PISTOL_PURCHASE") == 0) {
				FindSoundObj ();
				if (PlayerPrefs.GetInt ("Total_Money") >= PistolPrize) {
					// The confirmation closes only on success; after a failed attempt it stays
					// enabled behind the no-coins canvas.
					conformCanvas.enabled = false;
					int a = PlayerPrefs.GetInt ("Total_Money");
					a = a - PistolPrize;
					PlayerPrefs.SetInt ("Total_Money", a);
					PlayerPrefs.SetInt ("PISTOL_PURCHASE", 1);
				} else {
					NoCoinsCanvas.enabled = true;
				}
			}
		} else if (conform == 2) {
			if (PlayerPrefs.GetInt ("SHOTGUN_PURCHASE") == 0) {
				FindSoundObj ();
				if (PlayerPrefs.GetInt ("Total_Money") >= ShotGunPrize) {
					conformCanvas.enabled = false;
					int a = PlayerPrefs.GetInt ("Total_Money");
					a = a - ShotGunPrize;
					PlayerPrefs.SetInt ("Total_Money", a);
					PlayerPrefs.SetInt ("SHOTGUN_PURCHASE", 1);
				} else {
					NoCoinsCanvas.enabled = true;
				}
			}
		}else if (conform == 3) {
			if (PlayerPrefs.GetInt ("AK47_PURCHASE") == 0) {
				FindSoundObj ();
				if (PlayerPrefs.GetInt ("Total_Money") >= Ak47Prize) {
					conformCanvas.enabled = false;
					int a = PlayerPrefs.GetInt ("Total_Money");
					a = a - Ak47Prize;
					PlayerPrefs.SetInt ("Total_Money", a);
					PlayerPrefs.SetInt ("AK47_PURCHASE", 1);
				} else {
					NoCoinsCanvas.enabled = true;
				}
			}
		}else if (conform == 4) {
			if (PlayerPrefs.GetInt ("MACHINEGUN_PURCHASE") == 0) {
				FindSoundObj ();
				if (PlayerPrefs.GetInt ("Total_Money") >= MachinegunPrize) {
					conformCanvas.enabled = false;
					int a = PlayerPrefs.GetInt ("Total_Money");
					a = a - MachinegunPrize;
					PlayerPrefs.SetInt ("Total_Money", a);
					PlayerPrefs.SetInt ("MACHINEGUN_PURCHASE", 1);
				} else {
					NoCoinsCanvas.enabled = true;
				}
			}
		}else if (conform == 5) {
			if (PlayerPrefs.GetInt ("RPG_PURCHASE") == 0) {
				FindSoundObj ();
				if (PlayerPrefs.GetInt ("Total_Money") >= RocketlauncharPrize) {
					conformCanvas.enabled = false;
					int a = PlayerPrefs.GetInt ("Total_Money");
					a = a - RocketlauncharPrize;
					PlayerPrefs.SetInt ("Total_Money", a);
					PlayerPrefs.SetInt ("RPG_PURCHASE", 1);
				} else {
					NoCoinsCanvas.enabled = true;
				}
			}
		}else if (conform == 6) {
			if (PlayerPrefs.GetInt ("SNIPER_PURCHASE") == 0) {
				FindSoundObj ();
				if (PlayerPrefs.GetInt ("Total_Money") >= SniperPrize) {
					conformCanvas.enabled = false;
					int a = PlayerPrefs.GetInt ("Total_Money");
					a = a - SniperPrize;
					PlayerPrefs.SetInt ("Total_Money", a);
					PlayerPrefs.SetInt ("SNIPER_PURCHASE", 1);
				} else {
					NoCoinsCanvas.enabled = true;
				}
			}
		}
	}

	/// <summary>
	/// Closes the confirmation without resetting conform.
	/// </summary>
	public void NoBT()
	{
		FindSoundObj ();
		conformCanvas.enabled=false;
	}




	/// <summary>
	/// Shows only model 0. If the pistol isn't owned, it also sets code 1 and opens the
	/// confirmation; an owned weapon is only previewed. The next five handlers do the same with
	/// their own index and code.
	/// </summary>
	public void PistolClick()
	{
		FindSoundObj ();
		GunModel [0].SetActive (true);
		GunModel [1].SetActive (false);
		GunModel [2].SetActive (false);
		GunModel [3].SetActive (false);
		GunModel [4].SetActive (false);
		GunModel [5].SetActive (false);



		if (PlayerPrefs.GetInt ("PISTOL_PURCHASE") == 0) {
			conform = 1;
			conformCanvas.enabled = true;
		}
		
	}
	public void ShotGunClick()
	{
		FindSoundObj ();
		GunModel [0].SetActive (false);
		GunModel [1].SetActive (true);
		GunModel [2].SetActive (false);
		GunModel [3].SetActive (false);
		GunModel [4].SetActive (false);
		GunModel [5].SetActive (false);


		if (PlayerPrefs.GetInt ("SHOTGUN_PURCHASE") == 0) {
			conform = 2;
			conformCanvas.enabled = true;
		}
		
	}
	public void AK47Click()
	{
		FindSoundObj ();
		GunModel [0].SetActive (false);
		GunModel [1].SetActive (false);
		GunModel [2].SetActive (true);
		GunModel [3].SetActive (false);
		GunModel [4].SetActive (false);
		GunModel [5].SetActive (false);

		
		if (PlayerPrefs.GetInt ("AK47_PURCHASE") == 0) {
			conform = 3;
			conformCanvas.enabled=true;
		}
	}
	public void MachineGunClick()
	{
		FindSoundObj ();
		GunModel [0].SetActive (false);
		GunModel [1].SetActive (false);
		GunModel [2].SetActive (false);
		GunModel [3].SetActive (true);
		GunModel [4].SetActive (false);
		GunModel [5].SetActive (false);

		
		if (PlayerPrefs.GetInt ("MACHINEGUN_PURCHASE") == 0) {
			conform = 4;
			conformCanvas.enabled=true;
		}
		
	}
	public void RocketLauncherClick()
	{
		FindSoundObj ();
		GunModel [0].SetActive (false);
		GunModel [1].SetActive (false);
		GunModel [2].SetActive (false);
		GunModel [3].SetActive (false);
		GunModel [4].SetActive (true);
		GunModel [5].SetActive (false);

		
		if (PlayerPrefs.GetInt ("RPG_PURCHASE") == 0) {
			conform = 5;
			conformCanvas.enabled=true;
		}
		
	}
	public void SniperClick()
	{
		FindSoundObj ();
		GunModel [0].SetActive (false);
		GunModel [1].SetActive (false);
		GunModel [2].SetActive (false);
		GunModel [3].SetActive (false);
		GunModel [4].SetActive (false);
		GunModel [5].SetActive (true);


		if (PlayerPrefs.GetInt ("SNIPER_PURCHASE") == 0) {
			conform = 6;
			conformCanvas.enabled=true;
		}
	}


	/// <summary>
	/// No confirmation and no ownership check: if the balance covers the price, it is deducted and
	/// the pack is added. For example, 150 coins buys 200 pistol rounds and leaves 50. The click
	/// sound plays only on success.
	/// </summary>
	public void PistolAmo()
	{

		if (PlayerPrefs.GetInt ("Total_Money") >= PistolamoPrize) {
			FindSoundObj ();
			int a = PlayerPrefs.GetInt("Total_Money");
			a = a - PistolamoPrize;
			PlayerPrefs.SetInt("Total_Money",a);
			PlayerPrefs.SetInt ("PISTOL_AMO", PlayerPrefs.GetInt ("PISTOL_AMO") + 200);
		} else {
			NoCoinsCanvas.enabled=true;
		}
	}

	public void ShotGunAmo()
	{
		if (PlayerPrefs.GetInt ("Total_Money") >= ShotGunamoPrize) {
			FindSoundObj ();
			int a = PlayerPrefs.GetInt("Total_Money");
			a = a - ShotGunamoPrize;
			PlayerPrefs.SetInt("Total_Money",a);
			PlayerPrefs.SetInt ("SHOTGUN_AMO", PlayerPrefs.GetInt ("SHOTGUN_AMO") + 400);
		} else {
			NoCoinsCanvas.enabled=true;
		}
	}



	public void AK47Amo()
	{
		if (PlayerPrefs.GetInt ("Total_Money") >= Ak47AmoPrize) {
			FindSoundObj ();
			int a = PlayerPrefs.GetInt("Total_Money");
			a = a - Ak47AmoPrize;
			PlayerPrefs.SetInt("Total_Money",a);
			PlayerPrefs.SetInt ("AK47_AMO", PlayerPrefs.GetInt ("AK47_AMO") + 500);
		} else {
			NoCoinsCanvas.enabled=true;
		}
	}
	public void MachineGunAmo()
	{
		if (PlayerPrefs.GetInt ("Total_Money") >= MachigunAmoPrize) {
			FindSoundObj ();
			int a = PlayerPrefs.GetInt("Total_Money");
			a = a - MachigunAmoPrize;
			PlayerPrefs.SetInt("Total_Money",a);
			// The pack size is not tied to the price: 1000 coins adds 1500 rounds here.
			PlayerPrefs.SetInt ("MACHINEGUN_AMO", PlayerPrefs.GetInt ("MACHINEGUN_AMO") + 1500);
		} else {
			NoCoinsCanvas.enabled=true;
		}
	}

	public void RPGAmo()
	{
		if (PlayerPrefs.GetInt ("Total_Money") >= RpgAmoPrize) {
			FindSoundObj ();
			int a = PlayerPrefs.GetInt("Total_Money");
			a = a - RpgAmoPrize;
			PlayerPrefs.SetInt("Total_Money",a);
			// A rocket pack adds only 10 for 500 coins.
			PlayerPrefs.SetInt ("RPG_AMO", PlayerPrefs.GetInt ("RPG_AMO") + 10);
		} else {
			NoCoinsCanvas.enabled=true;
		}
	}

	public void SniperAmmo()
	{
		if (PlayerPrefs.GetInt ("Total_Money") >= SniperAmoPrize) {
			FindSoundObj ();
			int a = PlayerPrefs.GetInt("Total_Money");
			a = a - SniperAmoPrize;
			PlayerPrefs.SetInt("Total_Money",a);
			PlayerPrefs.SetInt ("SNIPER_AMO", PlayerPrefs.GetInt ("SNIPER_AMO") + 100);
		} else {
			NoCoinsCanvas.enabled=true;
		}
	}





	/// <summary>
	/// Adds 25 coins at once, closes the no-coins canvas, locks the free-coins button for 8
	/// seconds, then calls ShowIntersialGoogle on the "Ads" object's component.
	/// </summary>
	public void EnableFreeCoinsBT()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("Total_Money", PlayerPrefs.GetInt ("Total_Money") + 25);
		NoCoinsCanvas.enabled=false;
		// Started by name, so the string must match the coroutine method below.
		StartCoroutine ("freecoinsDelay");
		GameObject Ads = GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript ads = Ads.GetComponent<GoogleMobileAdsDemoScript>();
		ads.ShowIntersialGoogle ();
	}
	IEnumerator freecoinsDelay()
	{
		// Disables only the Button component, so the button stays visible but takes no clicks.
		// WaitForSeconds counts scaled time, so a zero time scale would stall the re-enable.
		FreecoinsBT_NoCoinsCanvas.enabled = false;
		yield return new WaitForSeconds (8f);
		FreecoinsBT_NoCoinsCanvas.enabled = true;
	}
	/// <summary>
	/// Closes only the no-coins canvas; the confirmation canvas keeps its state.
	/// </summary>
	public void CancelBT()
	{
		FindSoundObj ();
		NoCoinsCanvas.enabled=false;
	}




}
