/*
 * Drives the example game through the Game helpers: Run builds a scene and feeds it a
 * newline-joined command list, Do sends more commands to the same live world, and Hit delivers
 * bullets to one object. Each test then reads what was printed (sound, url, ad, scene and log
 * lines), the PlayerPrefs keys, and the state of named objects and components. The engine world
 * and several game fields are static, so every test begins with Run before any Do, and the tests
 * that overwrite Scenes.InterstitialAdUnitId or Timer.timer set them back afterwards. Every
 * capture also fails the test if an exception line was printed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>One test for each job of the game, run from the example's scenes and commands.</summary>
public class JobTests
{
	/// <summary>
	/// After the splash start, sound is expected stored as on (1) and Zombie as 100. Each click on
	/// the sound button then flips the pref, the icon texture and the background music together.
	/// </summary>
	[Fact]
	public void FirstStartTurnsSoundOnAndTheButtonFlipsIt()
	{
		string printed = Run("Splash", "wait 0.02");
		Assert.Equal(1, PlayerPrefs.GetInt("Zombi_Game_Sound"));
		Assert.Equal(100, PlayerPrefs.GetInt("Zombie"));
		Assert.Contains("sound: play Splash_BG_Sound", printed);
		Assert.Equal("Sound_On", Get<RawImage>("Sound_Icon").texture.name);

		Assert.Contains("sound: stop Splash_BG_Sound", Do("click BT_Sound_Click"));
		Assert.Equal(0, PlayerPrefs.GetInt("Zombi_Game_Sound"));
		Assert.Equal("Sound_Off", Get<RawImage>("Sound_Icon").texture.name);

		Assert.Contains("sound: play Splash_BG_Sound", Do("click BT_Sound_Click"));
		Assert.Equal("Sound_On", Get<RawImage>("Sound_Icon").texture.name);
	}

	/// <summary>
	/// Each splash button plays BT_Sound before its own action, so the whole printed text can be
	/// compared for the store links and the Play button.
	/// </summary>
	[Fact]
	public void SplashButtons()
	{
		Run("Splash", "wait 0.02");
		Assert.Equal("sound: play BT_Sound\nurl: https://play.google.com/store/apps/developer?id=Example+Studio\n", Do("click BT_More_Games_Click"));
		Assert.Equal("sound: play BT_Sound\nurl: https://play.google.com/store/apps/details?id=com.example.game\n", Do("click BT_RateUs_Click"));
		Assert.Contains("url: http://studio.example/privacy_policy.php", Do("click PrivacyPolicyClick"));
		Do("click BT_Share_Click");
		Assert.Equal("Sharing", Get<Animation>("Share_Panel").playing);
		Do("click BT_Share_Close_Click");
		Assert.Equal("Shering_Close", Get<Animation>("Share_Panel").playing);
		Assert.Equal("sound: play BT_Sound\nscene: LevelChoose\n", Do("click BT_Play_Click"));
		Assert.NotNull(Object("ShopManager"));

		// A fresh run where quit is expected to end the frame loop: nothing is printed after quit,
		// and Engine.frame stays at 1 despite the trailing wait 1.
		string printed = Run("Splash", "wait 0.02", "click BT_Exit_Click", "wait 1");
		Assert.EndsWith("sound: play BT_Sound\nquit\n", printed);
		Assert.Equal(1, Engine.frame);
	}

	/// <summary>
	/// The banner is expected half a second in: not shown at 0.48 s, shown by 0.52 s, and hidden
	/// once the level choice screen is up.
	/// </summary>
	[Fact]
	public void BannerAfterHalfASecondHiddenOnTheShopAndAFailedLoadIsLogged()
	{
		Assert.DoesNotContain("ad: banner shown", Run("Splash", "wait 0.48"));
		Assert.Contains("ad: banner shown", Do("wait 0.04"));
		Assert.Contains("ad: banner hidden", Do("click BT_Play_Click", "wait 0.02"));

		// The ad unit id is static, so it is cleared only inside try and restored in finally. With
		// it empty, the load is expected to fail at scene start and again when free coins ask for
		// an ad, and no interstitial is shown.
		string id = Scenes.InterstitialAdUnitId;
		Scenes.InterstitialAdUnitId = "";
		try {
			Assert.Contains("log: Interstitial failed to load: no ad unit id", Run("LevelChoose", "wait 0.02"));
			string printed = Do("click EnableFreeCoinsBT");
			Assert.DoesNotContain("ad: interstitial shown", printed);
			Assert.Contains("log: Interstitial failed to load", printed);
		} finally {
			Scenes.InterstitialAdUnitId = id;
		}
	}

	/// <summary>
	/// AK47_PURCHASE is preset to 1 so the lock icons can be checked: only AK47_Lock is expected
	/// off, while even Pistol_Lock stays on.
	/// </summary>
	[Fact]
	public void WeaponScreen()
	{
		Run("LevelChoose", "pref AK47_PURCHASE 1", "wait 0.02");
		Assert.True(Object("Pistol_Model").activeSelf);
		Do("click rigtharrow");
		Assert.True(Object("Shotgun_Model").activeSelf);
		Assert.False(Object("Pistol_Model").activeSelf);
		// Two steps left from Shotgun are expected to land on Sniper.
		Do("click leftarrow", "click leftarrow");
		Assert.True(Object("Sniper_Model").activeSelf);

		// Opening the ammo panel is expected to close the weapon panel and hide both arrows and
		// every object named with _Model; WeaponBT reverses the panels and brings back the Pistol
		// model.
		Do("click AmmoBT");
		Assert.Equal("AmmoOPEN", Get<Animation>("Ammo_Panel").playing);
		Assert.Equal("GunCLOSE", Get<Animation>("Weapon_Panel").playing);
		Assert.False(On("LeftArrow") || On("RightArrow"));
		Assert.DoesNotContain(Engine.Objects, go => go.name.EndsWith("_Model") && go.activeSelf);
		Do("click WeaponBT");
		Assert.Equal("AmmoCLOSE", Get<Animation>("Ammo_Panel").playing);
		Assert.Equal("GunOPEN", Get<Animation>("Weapon_Panel").playing);
		Assert.True(On("LeftArrow") && On("RightArrow") && Object("Pistol_Model").activeSelf);

		Assert.False(On("AK47_Lock"));
		Assert.True(On("Pistol_Lock") && On("Shotgun_Lock") && On("RPG_Lock") && On("MachineGun_Lock") && On("Sniper_Lock"));

		Assert.Contains("url: https://play.google.com/store/apps/developer?id=Example+Studio", Do("click MoreGames"));
		// No scene named Map is built, so the expected output is the no scene line rather than a
		// new scene.
		Assert.Contains("scene: no scene named Map", Do("click NextBT"));
		Assert.Contains("scene: Splash", Do("click BackBT"));
	}

	/// <summary>
	/// From 6000 coins the shotgun is expected to cost 2500 (6000 to 3500) and set
	/// SHOTGUN_PURCHASE. Clicking it again with that pref at 1 leaves the confirm canvas closed and
	/// the coins unchanged, and the sniper, dearer than the 3500 left, opens NoCoins_Canvas without
	/// charging.
	/// </summary>
	[Fact]
	public void BuyAWeapon()
	{
		Run("LevelChoose", "pref Total_Money 6000", "wait 0.02", "click ShotGunClick");
		Assert.True(On("Conform_Canvas"));
		Do("click YesBT");
		Assert.Equal(3500, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(1, PlayerPrefs.GetInt("SHOTGUN_PURCHASE"));
		Assert.False(On("Conform_Canvas"));

		Do("click ShotGunClick", "click YesBT");
		Assert.False(On("Conform_Canvas"));
		Assert.Equal(3500, PlayerPrefs.GetInt("Total_Money"));

		Do("click SniperClick", "click YesBT");
		Assert.True(On("NoCoins_Canvas"));
		Assert.Equal(3500, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(0, PlayerPrefs.GetInt("SNIPER_PURCHASE"));
		// CancelBT is expected to close the no-coins canvas and NoBT the confirm canvas.
		Do("click CancelBT", "click NoBT");
		Assert.False(On("NoCoins_Canvas") || On("Conform_Canvas"));
	}

	/// <summary>
	/// From 250 coins a pistol ammo pack is expected to cost 100 and give 200 rounds; the machine
	/// gun pack costs more than the 150 left, so it opens NoCoins_Canvas and neither label changes.
	/// </summary>
	[Fact]
	public void BuyAmmoAndTheLabels()
	{
		Run("LevelChoose", "pref Total_Money 250", "wait 0.02", "click PistolAmo", "wait 0.02");
		Assert.Equal("150", Get<Text>("Total_Money").text);
		Assert.Equal("200", Get<Text>("Pistol_Ammo").text);
		Do("click MachineGunAmo", "wait 0.02");
		Assert.True(On("NoCoins_Canvas"));
		Assert.Equal("150", Get<Text>("Total_Money").text);
		Assert.Equal("0", Get<Text>("MachineGun_Ammo").text);
	}

	/// <summary>
	/// Each interstitial from a free-coins button is expected to add 25 coins and switch that
	/// button off; clicks on switched-off buttons only print button off lines and add nothing.
	/// </summary>
	[Fact]
	public void FreeCoins()
	{
		Run("LevelChoose", "wait 0.02");
		Assert.Contains("ad: interstitial shown", Do("click EnableFreeCoinsBT"));
		Assert.Equal(25, PlayerPrefs.GetInt("Total_Money"));
		Assert.False(On("NoCoins_FreeCoinsBT"));
		Assert.Contains("ad: interstitial shown", Do("click FreeCoinsBT"));
		Assert.Equal(50, PlayerPrefs.GetInt("Total_Money"));
		Assert.False(On("FreeCoinsBT"));
		Assert.Equal("button off: EnableFreeCoinsBT\nbutton off: FreeCoinsBT\n", Do("click EnableFreeCoinsBT", "click FreeCoinsBT"));
		Assert.Equal(50, PlayerPrefs.GetInt("Total_Money"));
		// Both buttons are expected back 8 seconds after the clicks: still off after 7.9 s of
		// waiting, on after 8.0 s.
		Do("wait 7.9");
		Assert.False(On("NoCoins_FreeCoinsBT") || On("FreeCoinsBT"));
		Do("wait 0.1");
		Assert.True(On("NoCoins_FreeCoinsBT") && On("FreeCoinsBT"));
	}

	/// <summary>
	/// On GRAND_LEVEL 1 the first Small_Zombi_Man clone is expected at a random spot inside the
	/// given x and z ranges, and a second one 4 seconds later further along x; the wave 1 screen
	/// and its overlay are up and the scope is off.
	/// </summary>
	[Fact]
	public void LevelStart()
	{
		string printed = Run("Play", "pref Zombi_Game_Sound 1", "pref GRAND_LEVEL 1", "wait 0.04");
		Assert.Contains("sound: play Play_Area_BG_Sound", printed);
		Assert.Equal("0", Get<Text>("Kill_Count").text);
		Assert.True(On("BT_Wave_1_Complet") && On("Tranfarant_Image"));
		Assert.False(On("Scope"));
		Vector3 first = Object("Small_Zombi_Man(Clone)").transform.position;
		Assert.InRange(first.x, -32.4f, -25.5f);
		Assert.InRange(first.z, -48.5f, -46f);
		Do("wait 4");
		Assert.Equal(2, Count("Small_Zombi_Man(Clone)"));
		Assert.InRange(Engine.Objects.Last(go => go.name == "Small_Zombi_Man(Clone)").transform.position.x, -20f, -16f);
	}

	/// <summary>
	/// Level 1 is played to its end with three Change_Gun clicks before firing. For waves 2 and 3
	/// the test kills until that wave's screen shows, expects no ENEMY left, dismisses it through
	/// the click name built from the screen name (BT_Wave_2_Complet gives Wave_2_Complet_Click) and
	/// expects the kill count reset to 0.
	/// </summary>
	[Fact]
	public void WavesThenLevelCompleteThenTheNextLevel()
	{
		Run("Play", "pref GRAND_LEVEL 1", "pref Map_1_Level_UnLock 1", "wait 0.04", "click Wave_1_Complet_Click", "click Change_Gun", "click Change_Gun", "click Change_Gun");
		foreach (string screen in new[] { "BT_Wave_2_Complet", "BT_Wave_3_Complet" }) {
			KillUntil(screen);
			Assert.Empty(GameObject.FindGameObjectsWithTag("ENEMY"));
			Do("click " + screen.Replace("BT_", "") + "_Click");
			Assert.Equal("0", Get<Text>("Kill_Count").text);
		}
		// After the last wave, 20 kills are expected to give 3 stars, an interstitial, GRAND_LEVEL
		// and Map_1_Level_UnLock raised from 1 to 2, and time frozen at 0.
		string printed = KillUntil("Level_Complet_Alert");
		Assert.Contains("ad: interstitial shown", printed);
		Assert.Equal("20", Get<Text>("Level_Complet_Kill").text);
		Assert.Equal(3, PlayerPrefs.GetInt("Star_1"));
		Assert.Equal("Star_3", Get<RawImage>("Level_Complet_Star").texture.name);
		Assert.Equal(2, PlayerPrefs.GetInt("GRAND_LEVEL"));
		Assert.Equal(2, PlayerPrefs.GetInt("Map_1_Level_UnLock"));
		Assert.Equal(0f, Time.timeScale);

		// Next Level is expected to unfreeze time, refill the blood bar and spawn level 2's first
		// zombie, a Small_Zombi_Girl_1.
		Do("click BT_Next_Level_Click", "wait 0.02");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, Get<Image>("Player_Blood").fillAmount);
		Assert.Equal(1, Count("Small_Zombi_Girl_1(Clone)"));
	}

	/// <summary>Shoots every live zombie with two sniper hits each second until the screen shows.</summary>
	static string KillUntil(string screen)
	{
		// Collects every pass's output so the caller can look for the level-complete ad.
		string printed = "";
		while (!On(screen)) {
			// The ENEMY list is read afresh each pass, so a killed zombie whose tag has changed
			// (deadzombie in the walking test) is not hit again.
			foreach (GameObject zombie in GameObject.FindGameObjectsWithTag("ENEMY")) {
				Hit(zombie, 2);
			}
			// One second per pass lets new zombies spawn and the wave screen come up before the
			// loop checks again.
			printed += Do("wait 1");
		}
		return printed;
	}

	/// <summary>
	/// A click on Player_Blood is expected to take 0.04 off the bar (1 to 0.96, compared to 4
	/// places for float rounding) and flash the damage image for under half a second; a zombie
	/// attack, a helicopter shot and a police shot together take a further 0.52, down to 0.44.
	/// </summary>
	[Fact]
	public void DamageAndGameOver()
	{
		Run("Play", "pref GRAND_LEVEL 1", "wait 0.02", "click Player_Blood");
		Assert.Equal(0.96f, Get<Image>("Player_Blood").fillAmount, 4);
		Assert.True(On("Demage Player Image"));
		Do("wait 0.5");
		Assert.False(On("Demage Player Image"));
		Do("click Zombi_Attack", "click Helicopter_Fire", "click AI_Police_Fire");
		Assert.Equal(0.44f, Get<Image>("Player_Blood").fillAmount, 4);
		Assert.False(On("Game_Over_Alert"));

		// This attack takes at least the 0.44 left, and Image clamps the fill, so exactly 0 can be
		// compared. Game over is expected to show an interstitial, leave no ENEMY-tagged object
		// and freeze time.
		string printed = Do("click Zombi_Attack");
		Assert.Equal(0f, Get<Image>("Player_Blood").fillAmount);
		Assert.Contains("ad: interstitial shown", printed);
		Assert.True(On("Game_Over_Alert"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("ENEMY"));
		Assert.Equal(0f, Time.timeScale);
	}

	/// <summary>
	/// Pausing is expected to freeze time and mute AudioListener.volume, and resuming to restore
	/// both to 1. Restart, clicked from a second pause, asks for a Loading scene that is not built,
	/// and time is still expected back at 1; Home shows an interstitial before loading Splash.
	/// </summary>
	[Fact]
	public void PauseMenu()
	{
		Run("Play", "pref Zombi_Game_Sound 1", "wait 0.02", "click BT_Paush_Click");
		Assert.True(On("Paush_Alert"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Do("click BT_Play_Click");
		Assert.False(On("Paush_Alert"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Contains("url: https://play.google.com/store/apps/details?id=com.example.game", Do("click BT_RateUs_Click"));
		Assert.Contains("url: https://play.google.com/store/apps/developer?id=Example+Studio", Do("click BT_More_Game_Click"));
		Do("click BT_Paush_Click");
		Assert.Contains("scene: no scene named Loading", Do("click BT_Restart_Click"));
		Assert.Equal(1f, Time.timeScale);
		string printed = Do("click BT_Home_Click");
		Assert.Contains("ad: interstitial shown", printed);
		Assert.Contains("scene: Splash", printed);
	}

	/// <summary>
	/// Gun index 0 is expected to be the pistol: one Run_Bullet click plays its sound and
	/// Fire_Animation at speed 1.5 and creates a muzzle flash with a material and one bullet, still
	/// moving after 0.8 s.
	/// </summary>
	[Fact]
	public void Guns()
	{
		Run("Play", "pref Zombi_Game_Sound 1", "wait 0.02");
		Assert.Equal(0, PlayerPrefs.GetInt("gun"));
		Assert.True(Object("Pistol_0").activeSelf);
		Assert.Contains("sound: play Pistol_0_Sound", Do("click Run_Bullet"));
		Assert.Equal("Fire_Animation", Get<Animation>("Pistol_0").playing);
		Assert.Equal(1.5f, Get<Animation>("Pistol_0")["Fire_Animation"].speed);
		Assert.NotNull(Get<Renderer>("Mozzel(Clone)").material);
		Assert.Equal(1, Count("Bullet(Clone)"));
		Do("wait 0.8");
		Assert.True(Get<Rigidbody>("Bullet(Clone)").velocity.magnitude > 0f);

		// Two Change_Gun clicks lead to the Ak_47, which fires while the pointer is held: its shot
		// comes on the next frame, and after OnPointerUp a second of waiting adds no bullet.
		Do("click Change_Gun", "click Change_Gun", "click OnPointerDown");
		Assert.Contains("sound: play Ak_47_2_Sound", Do("wait 0.02"));
		Assert.Equal("Fire_Animation", Get<Animation>("Ak_47").playing);
		Assert.Equal(2, Count("Bullet(Clone)"));
		Do("click OnPointerUp", "wait 1");
		Assert.Equal(2, Count("Bullet(Clone)"));
	}

	/// <summary>
	/// Normal_Scope is expected to narrow the view to 40 degrees, checked to whole degrees. After a
	/// second Normal_Scope click, two Change_Gun clicks and ScopeZoomBT, the big scope is expected
	/// up: view again 40, gun index 2, the Ak_47 model hidden, the change-gun button not
	/// interactable, and Change_Gun and Normal_Scope clicks printing only button off lines.
	/// </summary>
	[Fact]
	public void Scope()
	{
		Run("Play", "wait 0.02", "click Normal_Scope");
		Assert.Equal(40f, Get<Camera>("Main Camera").fieldOfView, 0);
		Do("click Normal_Scope", "click Change_Gun", "click Change_Gun", "click ScopeZoomBT");
		Assert.Equal(40f, Get<Camera>("Main Camera").fieldOfView, 0);
		Assert.True(On("ScopeCanvas"));
		Assert.False(On("Small_ScopeCanvas"));
		Assert.False(Get<Button>("BT_ChangeGun").interactable);
		Assert.False(Object("Ak_47").activeSelf);
		Assert.Equal("button off: Change_Gun\nbutton off: Normal_Scope\n", Do("click Change_Gun", "click Normal_Scope"));
		Assert.Equal(2, PlayerPrefs.GetInt("gun"));
		// While the big scope is up the slider drives the view, 25 taken as is, and firing leaves
		// no muzzle flash clone; once ScopeZoomBT closes it the view returns to 60 and slide 30
		// has no effect.
		Do("slide 25");
		Assert.Equal(25f, Get<Camera>("Main Camera").fieldOfView);
		Do("click OnPointerDown", "wait 0.02", "click OnPointerUp");
		Assert.Equal(0, Count("Mozzel(Clone)"));

		Do("click ScopeZoomBT", "slide 30");
		Assert.Equal(60f, Get<Camera>("Main Camera").fieldOfView, 0);
		Assert.False(On("ScopeCanvas"));
		Assert.True(Get<Button>("BT_ChangeGun").interactable && Object("Ak_47").activeSelf);
	}

	/// <summary>
	/// A 50-pixel horizontal drag from screen centre is expected to turn the camera to 12 degrees
	/// of yaw; the left key then takes off 1 degree and the up key gives 1 degree of pitch, each
	/// checked to 2 places.
	/// </summary>
	[Fact]
	public void LookingRound()
	{
		Run("Play", "wait 0.02", "touch 960 540 50 0", "wait 0.02");
		Assert.Equal(12f, Object("Main Camera").transform.eulerAngles.y, 2);
		Do("key left", "wait 0.02");
		Assert.Equal(11f, Object("Main Camera").transform.eulerAngles.y, 2);
		Do("key up", "wait 0.02");
		Assert.Equal(1f, Object("Main Camera").transform.eulerAngles.x, 2);
	}

	/// <summary>
	/// A walking zombie is expected to move at agent speed 0.45, closing 0.45 units of distance per
	/// second (to one decimal), chase until within 1 unit, then play attack and stop.
	/// </summary>
	[Fact]
	public void WalkingZombieChasesAttacksAndDies()
	{
		Run("Play", "pref Zombi_Game_Sound 1", "pref GRAND_LEVEL 1", "wait 0.04");
		GameObject zombie = Object("Small_Zombi_Man(Clone)");
		Assert.Equal(0.45f, zombie.GetComponent<NavMeshAgent>().speed);
		float before = Vector3.Distance(zombie.transform.position, Scenes.PlayerPosition);
		Do("wait 1");
		Assert.Equal(before - 0.45f, Vector3.Distance(zombie.transform.position, Scenes.PlayerPosition), 1);
		while (Vector3.Distance(zombie.transform.position, Scenes.PlayerPosition) >= 1f) {
			Do("wait 1");
		}
		Do("wait 0.02");
		Assert.Equal("attack", zombie.GetComponent<Animation>().playing);
		Assert.Equal(0f, zombie.GetComponent<NavMeshAgent>().speed);

		// Four hits leave it alive with its health image shown; the fifth kills it, with tag
		// deadzombie, death sound and animation, and kill count 1. It is expected still present
		// 2.9 s later and gone by 3.02 s, a destroyed object testing false through the stub's bool
		// conversion.
		Hit(zombie, 4);
		Assert.True(zombie.GetComponent<Image>().enabled);
		string printed = Hit(zombie, 1);
		Assert.Equal("deadzombie", zombie.tag);
		Assert.Contains("sound: play Small_Zombie_Man_Death_Sound", printed);
		Assert.Equal("1", Get<Text>("Kill_Count").text);
		Assert.Equal("death", zombie.GetComponent<Animation>().playing);
		Do("wait 2.9");
		Assert.True(zombie);
		Do("wait 0.12");
		Assert.False(zombie);
	}

	/// <summary>
	/// GRAND_LEVEL 16 sends flying zombies closing 1 unit per second. The latest fly after about 15
	/// s dies on eight hits with Death_5, falls faster than 5 units per second, plays Death_4 once
	/// below y -15 and is gone within 3 s; the first fly keeps coming until it attacks within 1
	/// unit.
	/// </summary>
	[Fact]
	public void FlyingZombieFliesInAttacksAndFalls()
	{
		Run("Play", "pref GRAND_LEVEL 16", "wait 0.02");
		GameObject fly = Object("fly(Clone)");
		float before = Vector3.Distance(fly.transform.position, Scenes.PlayerPosition);
		Do("wait 1");
		Assert.Equal(before - 1f, Vector3.Distance(fly.transform.position, Scenes.PlayerPosition), 1);

		Do("wait 14.1");
		GameObject second = Engine.Objects.Last(go => go.name == "fly(Clone)");
		Hit(second, 8);
		Assert.Equal("Death_5", second.GetComponent<Animation>().playing);
		Assert.Equal("1", Get<Text>("Kill_Count").text);
		Do("wait 1");
		Assert.True(second.GetComponent<Rigidbody>().velocity.y < -5f);
		while (second.transform.position.y >= -15f) {
			Do("wait 0.1");
		}
		Do("wait 0.02");
		Assert.Equal("Death_4", second.GetComponent<Animation>().playing);
		Do("wait 3");
		Assert.False(second);

		while (fly.GetComponent<Animation>().playing != "attack") {
			Do("wait 1");
		}
		Assert.True(Vector3.Distance(fly.transform.position, Scenes.PlayerPosition) < 1f);
	}

	/// <summary>
	/// The helicopter is expected to have fired nothing at 2 seconds, to be 14.5 to 15 units from
	/// the player by 8 seconds and then hover at that distance, firing two bullets in just over a
	/// second. The fifth hit command destroys it and leaves one Blast_Helicopter clone.
	/// </summary>
	[Fact]
	public void HelicopterFliesInFiresAndExplodes()
	{
		Run("Play", "wait 2");
		GameObject helicopter = Object("Helicopter");
		Assert.Equal(0, Count("Helicopter_Bullet(Clone)"));
		Do("wait 6");
		float distance = Vector3.Distance(helicopter.transform.position, Scenes.PlayerPosition);
		Assert.InRange(distance, 14.5f, 15f);
		Do("wait 1");
		Assert.Equal(distance, Vector3.Distance(helicopter.transform.position, Scenes.PlayerPosition), 3);
		int bullets = Count("Helicopter_Bullet(Clone)");
		Do("wait 1.04");
		Assert.Equal(bullets + 2, Count("Helicopter_Bullet(Clone)"));

		Do("hit Helicopter", "hit Helicopter", "hit Helicopter", "hit Helicopter");
		Assert.True(helicopter);
		Do("hit Helicopter");
		Assert.False(helicopter);
		Assert.Equal(1, Count("Blast_Helicopter(Clone)"));
	}

	/// <summary>
	/// On Map 3 the launcher is expected to face the player, its forward matching the unit vector
	/// toward the player to 3 places; one rocket is out at start and the second comes between 5.9
	/// and 9.1 seconds. On Map 2 an air strike is expected to turn the launcher and the rocket's
	/// velocity toward Air_Strick_Point.
	/// </summary>
	[Fact]
	public void RocketLauncher()
	{
		Run("Play", "pref Map 3", "wait 0.02");
		Transform launcher = Object("Rocket_Launcher").transform;
		Vector3 toPlayer = Scenes.PlayerPosition - launcher.position;
		Assert.Equal(0f, Vector3.Distance(launcher.forward, toPlayer * (1f / toPlayer.magnitude)), 3);
		Assert.Equal(1, Count("Rocket(Clone)"));
		Do("wait 5.9");
		Assert.Equal(1, Count("Rocket(Clone)"));
		Do("wait 3.2");
		Assert.Equal(2, Count("Rocket(Clone)"));

		Run("Play", "pref Map 2", "wait 0.02", "click BT_Air_Strick_Click", "wait 0.02");
		Vector3 toPoint = Object("Air_Strick_Point").transform.position - launcher.position;
		Assert.Equal(0f, Vector3.Distance(Object("Rocket_Launcher").transform.forward, toPoint * (1f / toPoint.magnitude)), 3);
		Vector3 velocity = Get<Rigidbody>("Rocket(Clone)").velocity;
		Assert.Equal(0f, Vector3.Distance(velocity * (1f / velocity.magnitude), toPoint * (1f / toPoint.magnitude)), 3);
	}

	/// <summary>
	/// Timer.timer is set straight on the static field: just under 300 seconds reads 4  : 59.
	/// Dropping it to 0.01 is expected to end the time within 0.1 s, show YouLoss_Canvas, freeze
	/// time and print exactly one interstitial line; 300 is restored at the end for other tests.
	/// </summary>
	[Fact]
	public void CountdownAndTimeOut()
	{
		Timer.timer = 300f;
		Run("Timed", "wait 0.02");
		Assert.Equal("4  : 59", Get<Text>("Timer_Text").text);
		Assert.False(On("YouLoss_Canvas"));
		Timer.timer = 0.01f;
		string printed = Do("wait 0.1");
		Assert.True(On("YouLoss_Canvas"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Single(printed.Split('\n'), line => line == "ad: interstitial shown");
		Assert.Contains("url: https://play.google.com/store/apps/details?id=com.example.game", Do("click RateUsBT"));
		Timer.timer = 300f;
	}

	/// <summary>
	/// Any rotation change after one more frame counts as spinning; Assert.NotEqual compares the
	/// two quaternion structs field by field.
	/// </summary>
	[Fact]
	public void FanSpins()
	{
		Run("Play", "wait 0.02");
		Quaternion before = Object("Fan").transform.rotation;
		Do("wait 0.02");
		Assert.NotEqual(before, Object("Fan").transform.rotation);
	}
}
