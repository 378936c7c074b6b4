// The game's scenes as the editor would hold them, built in code: each object a script looks up or
// takes in a field, with blank placeholders for art (textures, materials, clips by name).
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each scene builder creates new objects and wires the fields that the scripts read.
/// Engine.LoadScene runs a builder with Awake held back, so every field is set before any Awake
/// runs.
/// </summary>
public static class Scenes
{
	/// <summary>The ad unit ids the "Ads" object gets; an empty one makes its loads fail.</summary>
	public static string BannerAdUnitId = "test-banner-unit";
	/// <summary>
	/// Common reads both ids each time a scene is built, so a change before a load affects the ads
	/// that load builds.
	/// </summary>
	public static string InterstitialAdUnitId = "test-interstitial-unit";

	/// <summary>Within reach of the zombies' spawn points and beside the flying zombie's attack pose.</summary>
	public static readonly Vector3 PlayerPosition = new Vector3(-9.4f, -17.45f, -42.5f);

	/// <summary>The button or image each blockable method is wired to, as the last scene built them.</summary>
	public static readonly Dictionary<string, Behaviour> Buttons = new Dictionary<string, Behaviour>();

	/// <summary>
	/// Scenes must be registered before a load by name. Calling this again overwrites the same four
	/// entries.
	/// </summary>
	public static void Register()
	{
		SceneManager.Scenes["Splash"] = Splash;
		SceneManager.Scenes["LevelChoose"] = LevelChoose;
		SceneManager.Scenes["Play"] = Play;
		SceneManager.Scenes["Timed"] = Timed;
	}

	/// <summary>
	/// Each call makes its own object named after the element, so Show can list the element and
	/// GameObject.Find can look it up.
	/// </summary>
	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>
	/// The clip names are added to the component as an Animation; every call here that passes clips
	/// asks for an Animation.
	/// </summary>
	static T Add<T>(GameObject go, params string[] clips) where T : Component, new()
	{
		T component = go.AddComponent<T>();
		foreach (string clip in clips) {
			(component as Animation).AddClip(clip);
		}
		return component;
	}

	/// <summary>
	/// The texture carries only a name, which Describe prints for a RawImage.
	/// </summary>
	static Texture Art(string name)
	{
		return new Texture { name = name };
	}

	/// <summary>
	/// The object exists only for its transform, which marks a position.
	/// </summary>
	static Transform Point(string name, Vector3 position)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		return go.transform;
	}

	/// <summary>"ForSound" with one source for each of BGSound's sounds, and "Ads".</summary>
	static void Common()
	{
		// Every scene builds a new ForSound; BGSound's Awake then removes any copy other than the
		// one kept from the first load.
		GameObject forSound = new GameObject("ForSound");
		BGSound sound = forSound.AddComponent<BGSound>();
		// Each public AudioSource field of BGSound gets its own source, and the clip is named
		// after the field. A field added to BGSound therefore gets a source without further code.
		foreach (FieldInfo field in typeof(BGSound).GetFields().Where(f => f.FieldType == typeof(AudioSource))) {
			AudioSource source = forSound.AddComponent<AudioSource>();
			source.clip = new AudioClip { name = field.Name };
			// Only Splash_BG_Sound and Play_Area_BG_Sound contain "_BG_". They loop, so they stay
			// isPlaying after Play and BGSound.Music does not restart them.
			source.loop = field.Name.Contains("_BG_");
			field.SetValue(sound, source);
		}
		// The ids are set after AddComponent, yet before Awake reads them, because Awake runs only
		// after the whole build.
		GoogleMobileAdsDemoScript ads = Add<GoogleMobileAdsDemoScript>("Ads");
		ads.bannerAdUnitId = BannerAdUnitId;
		ads.interstitialAdUnitId = InterstitialAdUnitId;
	}

	static void Splash()
	{
		Common();
		SplashHandle splash = Add<SplashHandle>("SplashHandle");
		splash.Sound_Icon_Image = Add<RawImage>("Sound_Icon");
		splash.Sound_Icon_On = Art("Sound_On");
		splash.Sound_Icon_off = Art("Sound_Off");
		splash.Sharing_Animation = Add<Animation>(new GameObject("Share_Panel"), "Sharing", "Shering_Close");
	}

	static void LevelChoose()
	{
		Common();
		// The same six models, in the same order, go to both WeaponControlCanvas and ShopManager,
		// so an index means the same gun in both.
		GameObject[] models = new[] { "Pistol", "Shotgun", "AK47", "MachineGun", "RPG", "Sniper" }.Select(n => new GameObject(n + "_Model")).ToArray();
		WeaponControlCanvas weapons = Add<WeaponControlCanvas>("WeaponControlCanvas");
		weapons.gunmodel = models;
		weapons.ammo = Add<Animation>(new GameObject("Ammo_Panel"), "AmmoOPEN", "AmmoCLOSE").gameObject;
		weapons.weapon = Add<Animation>(new GameObject("Weapon_Panel"), "GunOPEN", "GunCLOSE").gameObject;
		// The keys are the method names a click calls, not the object names. Click refuses a
		// method while its element is off.
		Buttons["AmmoBT"] = weapons.ammoBT = Add<Button>("AmmoBT");
		Buttons["WeaponBT"] = weapons.weaponBT = Add<Button>("WeaponBT");
		Buttons["FreeCoinsBT"] = weapons.FreeBT = Add<Button>("FreeCoinsBT");
		// The arrows are RawImages, so only their enabled flag and their object's active state can
		// block a click.
		Buttons["leftarrow"] = weapons.leftarrowBT = Add<RawImage>("LeftArrow");
		Buttons["rigtharrow"] = weapons.RightArrowBT = Add<RawImage>("RightArrow");
		weapons.pistollock = Add<RawImage>("Pistol_Lock");
		weapons.pistol_1lock = Add<RawImage>("Shotgun_Lock");
		weapons.Rifile_lock = Add<RawImage>("AK47_Lock");
		weapons.RPGlock = Add<RawImage>("RPG_Lock");
		weapons.machinelock = Add<RawImage>("MachineGun_Lock");
		weapons.sniperlock = Add<RawImage>("Sniper_Lock");

		ShopManager shop = Add<ShopManager>("ShopManager");
		shop.GunModel = models;
		shop.totalmoney = Add<Text>("Total_Money");
		shop.conformCanvas = Add<Canvas>("Conform_Canvas");
		shop.NoCoinsCanvas = Add<Canvas>("NoCoins_Canvas");
		// The method EnableFreeCoinsBT is wired to the free-coins button on the no-coins canvas.
		Buttons["EnableFreeCoinsBT"] = shop.FreecoinsBT_NoCoinsCanvas = Add<Button>("NoCoins_FreeCoinsBT");
		shop.pistolammo = Add<Text>("Pistol_Ammo");
		shop.pistol_1Ammo = Add<Text>("Shotgun_Ammo");
		shop.rifileammo = Add<Text>("AK47_Ammo");
		shop.machineGunAmmo = Add<Text>("MachineGun_Ammo");
		shop.rpgammo = Add<Text>("RPG_Ammo");
		shop.sniperAmmo = Add<Text>("Sniper_Ammo");
	}

	/// <summary>A walking zombie prefab: one Animation for walk, attack and death, its blood bar hidden.</summary>
	static GameObject Walker(string name, int whoI, int whoISpeed, GameObject effect)
	{
		// As a prefab the zombie is not updated until copied. Engine.Clone repoints a copy's
		// references to its own parts, so a copied wanderai drives the copy's Animation, agent and
		// Image.
		GameObject zombie = Engine.Prefab(name);
		zombie.tag = "ENEMY";
		wanderai ai = zombie.AddComponent<wanderai>();
		// One Animation holding all three clips serves all three fields.
		ai.Walk_Animation = ai.Attack_Animation = ai.Death_Animation = Add<Animation>(zombie, "walk", "attack", "death");
		ai.agent = zombie.AddComponent<NavMeshAgent>();
		ai.Zombi_Blood = zombie.AddComponent<Image>();
		ai.Zombi_Blood.enabled = false;
		ai.efectpart = effect;
		// The running variants share the type number of their walking twins and differ only by
		// speed: Big_Zombi is (5, 0) and Big_Zombi_Runing is (5, 1).
		ai.WhoI = whoI;
		ai.WhoI_Speed = whoISpeed;
		return zombie;
	}

	static GameObject Flyer(string name, int whoI, GameObject effect)
	{
		GameObject zombie = Engine.Prefab(name);
		zombie.tag = "ENEMY";
		plane_run ai = zombie.AddComponent<plane_run>();
		// One Animation with four clips serves all four animation fields.
		ai.FlyingZombi_Animation = ai.FlyingZombi_Attack_Animation = ai.FlyingZombi_Death_Animation_4 = ai.FlyingZombi_Death_Animation_5
			= Add<Animation>(zombie, "Flying", "attack", "Death_5", "Death_4");
		// Without gravity, Rigidbody.Move changes the position only by the velocity the script
		// sets.
		zombie.AddComponent<Rigidbody>().useGravity = false;
		ai.efectpart = effect;
		ai.WhoI = whoI;
		return zombie;
	}

	static void Play()
	{
		Common();
		new GameObject("Player") { tag = "Player" }.transform.position = PlayerPosition;
		GameObject cameraObject = new GameObject("Main Camera");
		// The camera starts at the player's position, which is in reach of the spawn points.
		cameraObject.transform.position = PlayerPosition;
		Camera camera = cameraObject.AddComponent<Camera>();
		Play_Area area = cameraObject.AddComponent<Play_Area>();
		ZoomInScope_Prileren zoom = cameraObject.AddComponent<ZoomInScope_Prileren>();
		cameraObject.AddComponent<rotateobject>().maincamera = camera;
		cameraObject.AddComponent<rotation_y>();
		foreach (string name in new[] { "Demage Player Image", "Scope", "Tranfarant_Image", "BT_Wave_1_Complet", "BT_Wave_2_Complet", "BT_Wave_3_Complet" }) {
			RawImage image = Add<RawImage>(name);
			// Of these images only "Scope" starts enabled.
			image.enabled = name == "Scope";
			if (name.StartsWith("BT_Wave_")) {
				// Substring(3) drops "BT_", so "BT_Wave_1_Complet" is wired to the method
				// "Wave_1_Complet_Click".
				Buttons[name.Substring(3) + "_Click"] = image;
			}
		}

		area.Paush_Alert = Add<Canvas>("Paush_Alert");
		area.Level_Complet_Alert = Add<Canvas>("Level_Complet_Alert");
		area.Game_Over_Alert = Add<Canvas>("Game_Over_Alert");
		area.Player_Blood_Image = Add<Image>("Player_Blood");
		area.KillCount_Text = Add<Text>("Kill_Count");
		area.Level_Complet_Kill_Text = Add<Text>("Level_Complet_Kill");
		area.Level_Complet_Star = Add<RawImage>("Level_Complet_Star");
		area.StarTexture = new[] { Art("Star_0"), Art("Star_1"), Art("Star_2"), Art("Star_3") };
		// All ten zombie prefabs share this one effect prefab.
		GameObject blood = Engine.Prefab("Blood_Effect");
		area.Small_Zombi_Man = Walker("Small_Zombi_Man", 1, 0, blood);
		area.Small_Zombi_Girl_1 = Walker("Small_Zombi_Girl_1", 2, 0, blood);
		area.Small_Zombi_Girl_2 = Walker("Small_Zombi_Girl_2", 3, 0, blood);
		area.Medium_Zombi_Man = Walker("Medium_Zombi_Man", 4, 0, blood);
		area.Big_Zombi_1 = Walker("Big_Zombi", 5, 0, blood);
		area.Big_Zombi_Runing_1 = Walker("Big_Zombi_Runing", 5, 1, blood);
		area.Hulk_1 = Walker("Hulk", 6, 0, blood);
		area.Hulk_Runing_1 = Walker("Hulk_Runing", 6, 1, blood);
		area.Flying_Zombi_1 = Flyer("fly", 1, blood);
		area.Flying_Zombi_2 = Flyer("fly_2", 2, blood);

		RunBullet rig = Add<RunBullet>("Gun_Rig");
		// The order fixes the indexes: Gun[2] is "Ak_47" and Gun[3] is "Sniper", which the zoom
		// takes further down.
		Animation[] fire = new[] { "Pistol_0", "Pistol_1", "Ak_47", "Sniper", "MachineGun" }.Select(n => Add<Animation>(new GameObject(n), "Fire_Animation")).ToArray();
		rig.Gun = fire.Select(a => a.gameObject).ToArray();
		rig.Pistol_0_Fire_Animation = fire[0];
		rig.Pistol_1_Fire_Animation = fire[1];
		rig.Ak_47_Fire_Animation = fire[2];
		rig.Rifle_Fire_Animation = fire[3];
		rig.MachineGun_Fire_Animation = fire[4];
		// Every fire point starts at the player's position.
		rig.Bullet_Pos = Point("Bullet_Pos", PlayerPosition);
		rig.Pistol_0_Mozzel_Pos = Point("Pistol_0_Mozzel_Pos", PlayerPosition);
		rig.Pistol_1_Mozzel_Pos = Point("Pistol_1_Mozzel_Pos", PlayerPosition);
		rig.Ak_47_Mozzel_Pos = Point("Ak_47_Mozzel_Pos", PlayerPosition);
		rig.Rifle_Mozzel_pos = Point("Rifle_Mozzel_pos", PlayerPosition);
		rig.MachineGun_Mozzel_Pos_Left = Point("MachineGun_Mozzel_Pos_Left", PlayerPosition);
		rig.MachineGun_Mozzel_Pos_Right = Point("MachineGun_Mozzel_Pos_Right", PlayerPosition);
		// The bullet's Rigidbody keeps the default gravity, so a fired copy falls while it flies.
		rig.Bullet = Engine.Prefab("Bullet");
		rig.Bullet.tag = "Bullet";
		rig.Bullet.AddComponent<Rigidbody>();
		rig.Bullet.AddComponent<Collider>();
		rig.Mozzel = Engine.Prefab("Mozzel");
		rig.Mozzel.AddComponent<Renderer>();
		rig.materials = new[] { new Material { name = "Flash_1" }, new Material { name = "Flash_2" } };
		rig.MachineGun_Mozzel_Effect = Engine.Prefab("MachineGun_Mozzel_Effect");
		rig.Smoking_Effect = Engine.Prefab("Smoking_Effect");
		// The two scope images can block clicks on ScopeZoomBT and Normal_Scope.
		Buttons["ScopeZoomBT"] = rig.BT_Scope = Add<RawImage>("BT_Scope");
		Buttons["Normal_Scope"] = rig.BT_Normal_Scope = Add<RawImage>("BT_Normal_Scope");

		zoom.ScopeCanvas = Add<Canvas>("ScopeCanvas");
		// Program.Slide sets the value of this slider.
		zoom.slider = Add<Slider>("Scope_Slider");
		zoom.Small_ScopeCanvas = Add<Canvas>("Small_ScopeCanvas");
		Buttons["Change_Gun"] = zoom.BT_ChangeGun = Add<Button>("BT_ChangeGun");
		zoom.Ak_47_Gun = rig.Gun[2];
		zoom.sniper_Gun = rig.Gun[3];

		GameObject helicopter = new GameObject("Helicopter");
		// The helicopter starts 10 units above the player and 40 units further along z.
		helicopter.transform.position = PlayerPosition + new Vector3(0f, 10f, 40f);
		helicopter.AddComponent<Run_Helicopter>().Blast_Helicopter = Engine.Prefab("Blast_Helicopter");
		Shot_Bullet_Helicopter gunner = helicopter.AddComponent<Shot_Bullet_Helicopter>();
		gunner.Bullet_1 = Engine.Prefab("Helicopter_Bullet");
		// The helicopter bullet keeps gravity on.
		gunner.Bullet_1.AddComponent<Rigidbody>();

		GameObject launcher = new GameObject("Rocket_Launcher");
		launcher.transform.position = PlayerPosition + new Vector3(30f, 0f, 20f);
		ShotRocat rocat = launcher.AddComponent<ShotRocat>();
		rocat.Rocket = Engine.Prefab("Rocket");
		// The rocket has no gravity, so it moves only by the velocity it is given.
		rocat.Rocket.AddComponent<Rigidbody>().useGravity = false;
		// The strike point is 20 units lower in x and 25 units further in z than the player.
		rocat.Air_Strick_Point = Point("Air_Strick_Point", PlayerPosition + new Vector3(-20f, 0f, 25f));

		Add<rotatefan>("Fan");
		// Span_Character gets the same prefab as the area's Small_Zombi_Man.
		Add<Span_Character>("Span_Character").Character_1 = area.Small_Zombi_Man;
	}

	/// <summary>Play with the countdown, kept apart because Timer's static time outlives scene loads.</summary>
	static void Timed()
	{
		// The whole Play scene is built first and the timer objects are added to it; all of them
		// awake together after the build.
		Play();
		Timer timer = Add<Timer>("Timer");
		timer.temp = Add<Text>("Timer_Text");
		timer.youlosscanvas = Add<Canvas>("YouLoss_Canvas");
		timer.PauseBT = Add<Button>("PauseBT");
		timer.TimeYesBT = Add<Button>("TimeYesBT");
		timer.TimeNoBT = Add<Button>("TimeNoBT");
	}
}
