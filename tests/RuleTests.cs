/*
 * Tests for the rules of a Unity zombie shooter, grouped into three classes: level rules, enemy
 * rules and player rules. Each test opens a scene with Run and a list of string commands, such as
 * pref settings, waits, clicks and touches. It then sends more commands with Do and checks the
 * results in PlayerPrefs, tagged GameObjects, UI components and printed output. The tests share
 * PlayerPrefs, Time.timeScale and the static Timer.timer, so each test sets the prefs it depends
 * on before the scene acts on them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>The level's rules: the spawn table, the kill targets of Check, the stars and the unlock.</summary>
public class LevelRules
{
	/// <summary>
	/// Each row lists "name countxdelay" entries, and the test expects count clones of that prefab,
	/// the i-th at second i*delay. For example, level 2's "Small_Zombi_Girl_1 5x6" means five
	/// clones labelled 0, 6, 12, 18 and 24.
	/// </summary>
	[Theory]
	[InlineData(1, "Small_Zombi_Man 20x4")]
	[InlineData(2, "Small_Zombi_Man 16x4, Small_Zombi_Girl_1 5x6")]
	[InlineData(3, "Small_Zombi_Man 12x4, Small_Zombi_Girl_1 6x6, Small_Zombi_Girl_2 2x8")]
	[InlineData(4, "Small_Zombi_Man 10x4, Small_Zombi_Girl_1 8x6, Small_Zombi_Girl_2 6x8")]
	[InlineData(5, "Small_Zombi_Man 10x4, Small_Zombi_Girl_1 8x8, Small_Zombi_Girl_2 8x10, Medium_Zombi_Man 2x12")]
	[InlineData(6, "Small_Zombi_Man 8x4, Small_Zombi_Girl_1 8x8, Small_Zombi_Girl_2 8x10, Medium_Zombi_Man 4x12")]
	[InlineData(7, "Small_Zombi_Man 8x4, Small_Zombi_Girl_1 8x8, Small_Zombi_Girl_2 8x10, Medium_Zombi_Man 4x12")]
	[InlineData(8, "Small_Zombi_Man 7x4, Small_Zombi_Girl_1 7x8, Small_Zombi_Girl_2 7x10, Medium_Zombi_Man 7x12")]
	[InlineData(9, "Small_Zombi_Man 7x6, Small_Zombi_Girl_1 7x8, Small_Zombi_Girl_2 7x10, Medium_Zombi_Man 7x12, Big_Zombi 2x15")]
	[InlineData(10, "Small_Zombi_Man 6x7, Small_Zombi_Girl_1 6x9, Small_Zombi_Girl_2 6x11, Medium_Zombi_Man 6x13, Big_Zombi 4x18")]
	[InlineData(11, "Small_Zombi_Man 6x6, Small_Zombi_Girl_1 6x8, Small_Zombi_Girl_2 6x10, Medium_Zombi_Man 6x12, Big_Zombi 6x15")]
	[InlineData(12, "Small_Zombi_Man 5x6, Small_Zombi_Girl_1 5x8, Small_Zombi_Girl_2 5x10, Medium_Zombi_Man 5x12, Big_Zombi 5x15, Hulk 2x18")]
	[InlineData(13, "Small_Zombi_Man 5x6, Small_Zombi_Girl_1 5x10, Small_Zombi_Girl_2 5x15, Medium_Zombi_Man 5x15, Big_Zombi 5x20, Hulk 2x20")]
	[InlineData(14, "Small_Zombi_Man 4x6, Small_Zombi_Girl_1 4x8, Small_Zombi_Girl_2 4x10, Medium_Zombi_Man 6x12, Big_Zombi 6x15, Hulk 4x20")]
	[InlineData(16, "Small_Zombi_Man 3x6, Small_Zombi_Girl_1 3x8, Small_Zombi_Girl_2 4x10, Medium_Zombi_Man 4x12, Big_Zombi 6x15, Hulk 6x20, fly 2x15")]
	[InlineData(18, "Small_Zombi_Man 3x6, Small_Zombi_Girl_1 3x8, Small_Zombi_Girl_2 3x10, Medium_Zombi_Man 3x12, Big_Zombi 6x20, Hulk 6x20, fly 4x15, fly_2 2x20")]
	[InlineData(20, "Small_Zombi_Girl_2 3x6, Medium_Zombi_Man 6x8, Big_Zombi 4x15, Big_Zombi_Runing 2x20, Hulk 4x20, Hulk_Runing 2x25, fly 4x15, fly_2 4x20")]
	[InlineData(21, "Medium_Zombi_Man 6x6, Big_Zombi 4x15, Big_Zombi_Runing 2x20, Hulk 4x15, Hulk_Runing 2x20, fly 6x15, fly_2 6x20")]
	[InlineData(23, "Big_Zombi 4x15, Big_Zombi_Runing 3x20, Hulk 4x15, Hulk_Runing 3x20, fly 8x15, fly_2 8x20")]
	[InlineData(24, "Medium_Zombi_Man 15x5, Hulk_Runing 3x20")]
	[InlineData(25, "Big_Zombi_Runing 15x15, Hulk_Runing 15x20")]
	[InlineData(26, "fly 15x8, fly_2 15x10")]
	[InlineData(27, "fly 15x8, fly_2 15x10")]
	[InlineData(28, "fly 15x8, fly_2 15x10")]
	[InlineData(29, "fly 15x8, fly_2 15x10")]
	[InlineData(30, "fly 15x8, fly_2 15x10")]
	public void FirstTimeCallSpawnsEachTypeByItsCountAndDelay(int level, string table)
	{
		// GRAND_LEVEL is set in the Run call so the scene picks its spawn table from the level
		// under test.
		Run("Play", "pref GRAND_LEVEL " + level);
		// Splitting each row on space and 'x' gives [name, count, delay]; this works because none
		// of the prefab names contain a lowercase x.
		string[][] rows = table.Split(", ").Select(row => row.Split(' ', 'x')).ToArray();
		// The loop runs one second past the latest expected spawn. For level 1 that is (20-1)*4 =
		// 76, so end is 77.
		int end = rows.Max(row => (int.Parse(row[1]) - 1) * int.Parse(row[2])) + 1;
		// HashSet.Add returns false for an object already seen, so the Where filter logs each
		// enemy only once, at the first pass that finds it.
		HashSet<GameObject> seen = new HashSet<GameObject>();
		List<string> spawns = new List<string>();
		for (int second = 0; second <= end; second++) {
			Engine.Step(1f);
			spawns.AddRange(GameObject.FindGameObjectsWithTag("ENEMY").Where(seen.Add).Select(go => go.name + " " + second));
		}
		// "(Clone)" is the suffix Unity adds to instantiated objects' names, so the expected
		// strings match the spawned names.
		IEnumerable<string> expected = rows.SelectMany(row => Enumerable.Range(0, int.Parse(row[1])).Select(i => row[0] + "(Clone) " + i * int.Parse(row[2])));
		// Sorting both sequences compares them as multisets, so the order of spawns within one
		// second does not matter.
		Assert.Equal(expected.OrderBy(s => s), spawns.OrderBy(s => s));
	}

	/// <summary>
	/// The second value is the number of kills at which the wave ends for that level.
	/// </summary>
	[Theory]
	[InlineData(1, 20)]
	[InlineData(2, 20)]
	[InlineData(3, 20)]
	[InlineData(4, 24)]
	[InlineData(5, 28)]
	[InlineData(6, 28)]
	[InlineData(7, 28)]
	[InlineData(8, 28)]
	[InlineData(9, 30)]
	[InlineData(10, 28)]
	[InlineData(11, 30)]
	[InlineData(12, 27)]
	[InlineData(13, 27)]
	[InlineData(14, 28)]
	[InlineData(16, 28)]
	[InlineData(18, 30)]
	[InlineData(20, 29)]
	[InlineData(21, 30)]
	[InlineData(22, 30)]
	[InlineData(23, 30)]
	[InlineData(24, 18)]
	[InlineData(25, 30)]
	[InlineData(26, 30)]
	[InlineData(27, 30)]
	[InlineData(28, 30)]
	[InlineData(29, 30)]
	[InlineData(30, 30)]
	public void CheckEndsTheWaveAtTheLevelsKillTarget(int level, int target)
	{
		Run("Play", "pref GRAND_LEVEL " + level, "wait 0.04", "click Wave_1_Complet_Click");
		// This loop runs target-1 Count and Check pairs, one short of the target, so the wave must
		// still be running.
		for (int kill = 1; kill < target; kill++) {
			Do("click Count", "click Check");
		}
		// The 2.02 s wait leaves room for a delayed wave end, so the banner is checked only after
		// that delay.
		Do("wait 2.02");
		Assert.False(On("BT_Wave_2_Complet"));
		// The kill that reaches the target exactly turns the banner on. For level 4, 23 pairs
		// leave it off and the 24th turns it on.
		Do("click Count", "click Check", "wait 2.02");
		Assert.True(On("BT_Wave_2_Complet"));
	}

	[Fact]
	public void CheckDoesNothingOnceTheCountIsPastTheTarget()
	{
		Run("Play", "pref GRAND_LEVEL 1", "wait 0.04", "click Wave_1_Complet_Click");
		// Level 1's target is 20. This loop counts 21 kills without any Check, so the first Check
		// sees a count already past the target.
		for (int kill = 0; kill < 21; kill++) {
			Do("click Count");
		}
		Do("click Check", "wait 2.02");
		Assert.False(On("BT_Wave_2_Complet"));
		// Enemies still tagged ENEMY show the wave was neither ended nor cleared.
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("ENEMY"));
	}

	/// <summary>
	/// A health of 0.84 gives three stars, but 0.8 gives only two, so the three-star cut lies above
	/// 0.8.
	/// </summary>
	[Theory]
	[InlineData(0.84f, 3)]
	[InlineData(0.8f, 2)]
	[InlineData(0.5f, 1)]
	[InlineData(0.3f, 0)]
	public void StarsFollowTheHealthLeft(float health, int stars)
	{
		Run("Play", "pref GRAND_LEVEL 7", "wait 0.02");
		// The health bar's fill is set directly, so the star count depends only on this value.
		Get<Image>("Player_Blood").fillAmount = health;
		Get<Play_Area>("Main Camera").StartCoroutine("LevelComplate_Corotine");
		// The alert must still be hidden 0.98 s after the coroutine starts and shown by 1.02 s.
		Do("wait 0.98");
		Assert.False(On("Level_Complet_Alert"));
		Do("wait 0.04");
		// The star key includes the level number, so level 7 writes Star_7.
		Assert.Equal(stars, PlayerPrefs.GetInt("Star_7"));
		Assert.Equal("Star_" + stars, Get<RawImage>("Level_Complet_Star").texture.name);
		Assert.True(On("Level_Complet_Alert"));
	}

	/// <summary>
	/// The unlock count rises only when the finished level has reached it. Level 5 with unlock 5
	/// raises both to 6, while level 2 with unlock 6 moves only the level. Level 30 stays at 30 and
	/// leaves timeScale at 1, where the other rows leave it at 0.
	/// </summary>
	[Theory]
	[InlineData(5, 5, 6, 6, 0f)]
	[InlineData(2, 6, 3, 6, 0f)]
	[InlineData(30, 30, 30, 30, 1f)]
	public void LevelCompletRaisesTheLevelAndUnlocksOnlyPastTheUnlockCount(int level, int unlock, int nextLevel, int nextUnlock, float timeScale)
	{
		string printed = Run("Play", "pref GRAND_LEVEL " + level, "pref Map_1_Level_UnLock " + unlock, "wait 0.02", "click LevelComplet");
		Assert.Contains("ad: interstitial shown", printed);
		Assert.Equal(nextLevel, PlayerPrefs.GetInt("GRAND_LEVEL"));
		Assert.Equal(nextUnlock, PlayerPrefs.GetInt("Map_1_Level_UnLock"));
		Assert.Equal(timeScale, Time.timeScale);
	}
}

/// <summary>How many hits each enemy takes from each gun, and how fast a zombie chases.</summary>
public class EnemyRules
{
	/// <summary>
	/// In every row hits times bloodStep equals 1; for example, gun 0 takes 5 hits of 0.2 each. Gun
	/// 1 is not covered here.
	/// </summary>
	[Theory]
	[InlineData(0, 5, 0.2f)]
	[InlineData(2, 4, 0.25f)]
	[InlineData(3, 2, 0.5f)]
	[InlineData(4, 10, 0.1f)]
	public void WalkingZombieDiesOnItsLastHitForTheGun(int gun, int hits, float bloodStep)
	{
		Run("Play", "pref GRAND_LEVEL 1", "wait 0.02", "pref gun " + gun);
		GameObject zombie = Object("Small_Zombi_Man(Clone)");
		Hit(zombie, hits - 1);
		Assert.Equal("ENEMY", zombie.tag);
		// With gun 0, four hits leave 1-4*0.2 = 0.2 of the fill, compared to three decimals.
		Assert.Equal(1f - (hits - 1) * bloodStep, zombie.GetComponent<Image>().fillAmount, 3);
		Hit(zombie, 1);
		Assert.Equal("deadzombie", zombie.tag);
		Assert.Equal(0f, zombie.GetComponent<Image>().fillAmount, 3);
		// A hit on a zombie already tagged deadzombie must not add a second kill.
		Hit(zombie, 1);
		Assert.Equal("1", Get<Text>("Kill_Count").text);
	}

	/// <summary>
	/// Damage from different guns adds up. Two gun-0 hits (0.4) and two gun-2 hits (0.5) leave it
	/// alive at 0.9, and one more 0.25 hit kills it.
	/// </summary>
	[Fact]
	public void WalkingZombieHitsFromSeveralGunsAddUpAndItDiesOnce()
	{
		Run("Play", "pref GRAND_LEVEL 1", "wait 0.02", "pref gun 0");
		GameObject zombie = Object("Small_Zombi_Man(Clone)");
		Hit(zombie, 2);
		Do("pref gun 2");
		Hit(zombie, 2);
		Assert.Equal("ENEMY", zombie.tag);
		Hit(zombie, 1);
		Assert.Equal("deadzombie", zombie.tag);
		Do("pref gun 3");
		// Further hits after death, here from gun 3, leave the kill count at one.
		Hit(zombie, 2);
		Assert.Equal("1", Get<Text>("Kill_Count").text);
		// A dead zombie's agent speed is 0 even with gun 4 selected, where a living one would get
		// 1.5.
		Do("pref gun 4", "wait 0.1");
		Assert.Equal(0f, zombie.GetComponent<NavMeshAgent>().speed);
	}

	/// <summary>
	/// Flying zombies need more hits than walking ones for guns 0, 2 and 4, and the same two hits
	/// for gun 3.
	/// </summary>
	[Theory]
	[InlineData(0, 8)]
	[InlineData(2, 6)]
	[InlineData(3, 2)]
	[InlineData(4, 15)]
	public void FlyingZombieFallsOnItsLastHitForTheGun(int gun, int hits)
	{
		Run("Play", "pref GRAND_LEVEL 16", "wait 0.02", "pref gun " + gun);
		GameObject fly = Object("fly(Clone)");
		Hit(fly, hits - 1);
		// Gravity stays off while the zombie lives and turns on at the last hit, so the death
		// shows as a fall.
		Assert.False(fly.GetComponent<Rigidbody>().useGravity);
		Assert.Equal("0", Get<Text>("Kill_Count").text);
		Hit(fly, 1);
		Assert.True(fly.GetComponent<Rigidbody>().useGravity);
		// Extra hits after the fall, including two from gun 3, still end with exactly one kill.
		Hit(fly, 1);
		Do("pref gun 3");
		Hit(fly, 2);
		Assert.Equal("1", Get<Text>("Kill_Count").text);
	}

	[Theory]
	[InlineData(0, 5)]
	[InlineData(2, 4)]
	[InlineData(3, 2)]
	[InlineData(4, 10)]
	public void HelicopterExplodesOnItsLastHitForTheGun(int gun, int hits)
	{
		Run("Play", "wait 0.02", "pref gun " + gun);
		GameObject helicopter = Object("Helicopter");
		Hit(helicopter, hits - 1);
		// This uses Unity's bool conversion of objects, which becomes false once the helicopter is
		// destroyed.
		Assert.True(helicopter);
		Hit(helicopter, 1);
		Assert.False(helicopter);
		// The kill leaves exactly one blast clone.
		Assert.Equal(1, Count("Blast_Helicopter(Clone)"));
	}

	/// <summary>
	/// Running zombies chase at 1 with guns 0 to 2 and at 1.5 with guns 3 and 4. Walking zombies
	/// chase at between 0.45 and 1.5, depending on the gun.
	/// </summary>
	[Theory]
	[InlineData(0, false, 0.45f)]
	[InlineData(0, true, 1f)]
	[InlineData(1, false, 0.5f)]
	[InlineData(1, true, 1f)]
	[InlineData(2, false, 0.8f)]
	[InlineData(2, true, 1f)]
	[InlineData(3, false, 1f)]
	[InlineData(3, true, 1.5f)]
	[InlineData(4, false, 1.5f)]
	[InlineData(4, true, 1.5f)]
	public void WalkingZombieChasesAtTheSpeedForItsTypeAndTheGun(int gun, bool running, float speed)
	{
		Run("Play", "wait 0.02", "pref gun " + gun);
		Play_Area area = Get<Play_Area>("Main Camera");
		// The zombie is placed 10 units along x from the player, and its speed is read after a
		// short wait.
		GameObject zombie = UnityEngine.Object.Instantiate(running ? area.Big_Zombi_Runing_1 : area.Big_Zombi_1, Scenes.PlayerPosition + new Vector3(10f, 0f, 0f), Quaternion.identity);
		Do("wait 0.04");
		Assert.Equal(speed, zombie.GetComponent<NavMeshAgent>().speed);
	}
}

/// <summary>The guns' cycle and cooldowns, the scope's look round, the shop's prices, the sound default and the countdown label.</summary>
public class PlayerRules
{
	[Fact]
	public void ChangeGunStepsThroughTheFiveGunsAndTheirScopeButtons()
	{
		Run("Play", "wait 0.02");
		string[] guns = { "Pistol_0", "Pistol_1", "Ak_47", "Sniper", "MachineGun" };
		bool[] normalScope = { true, true, false, false, true };
		// Each click moves the gun one step forward. Click 5 gives 5 % 5 = 0, so the cycle returns
		// to Pistol_0.
		for (int click = 1; click <= 5; click++) {
			int gun = click % 5;
			Do("click Change_Gun");
			Assert.Equal(gun, PlayerPrefs.GetInt("gun"));
			// Exactly one of the five gun objects may be active after each click.
			Assert.Equal(new[] { guns[gun] }, guns.Where(name => Object(name).activeSelf));
			// BT_Scope shows only for Ak_47 and Sniper, and BT_Normal_Scope shows for the other
			// three.
			Assert.Equal(gun == 2 || gun == 3, On("BT_Scope"));
			Assert.Equal(normalScope[gun], On("BT_Normal_Scope"));
		}
	}

	[Theory]
	[InlineData(0, 0.8f)]
	[InlineData(1, 0.5f)]
	[InlineData(3, 0.5f)]
	public void APressFiresOnceWithinTheCooldownAndHoldingDoesNot(int gun, float cooldown)
	{
		// A second press 0.04 s before the cooldown ends is ignored. Pressing again after a
		// further 0.06 s, or 0.02 s past the cooldown, fires.
		Run("Play", "wait 0.02", "pref gun " + gun, "click Run_Bullet", "wait " + (cooldown - 0.04f), "click Run_Bullet");
		Assert.Equal(1, Count("Bullet(Clone)"));
		Do("wait 0.06", "click Run_Bullet");
		Assert.Equal(2, Count("Bullet(Clone)"));
		// Holding the button fires nothing for these single-shot guns.
		Do("wait 1", "click OnPointerDown", "wait 1");
		Assert.Equal(2, Count("Bullet(Clone)"));
	}

	/// <summary>
	/// Guns 2 and 4 ignore the press and fire only while held. There is one bullet by the cooldown
	/// after the hold starts and a second 0.04 s later.
	/// </summary>
	[Theory]
	[InlineData(2, 0.4f)]
	[InlineData(4, 0.08f)]
	public void HoldingFiresOncePerCooldownAndAPressDoesNot(int gun, float cooldown)
	{
		Run("Play", "wait 0.02", "pref gun " + gun, "click Run_Bullet", "wait 0.02");
		Assert.Equal(0, Count("Bullet(Clone)"));
		Do("click OnPointerDown", "wait 0.02", "wait " + (cooldown - 0.02f));
		Assert.Equal(1, Count("Bullet(Clone)"));
		Do("wait 0.04");
		Assert.Equal(2, Count("Bullet(Clone)"));
	}

	/// <summary>
	/// A touch starting in either bottom corner leaves the camera still. Touches at the centre, or
	/// at (1800, 400) above the right corner, turn it.
	/// </summary>
	[Theory]
	[InlineData(960, 540, true)]
	[InlineData(100, 100, false)]
	[InlineData(1800, 100, false)]
	[InlineData(1800, 400, true)]
	public void TouchDragsTurnTheCameraOutsideTheTwoBottomCorners(int x, int y, bool turns)
	{
		Run("Play", "wait 0.02", "touch " + x + " " + y + " 50 0", "wait 0.02");
		// A yaw over one degree counts as a turn.
		Assert.Equal(turns, Object("Main Camera").transform.eulerAngles.y > 1f);
	}

	/// <summary>
	/// A yaw of 265 is pushed to 270 and 100 is pulled to 87, while 200 and 30 are left as they
	/// are.
	/// </summary>
	[Theory]
	[InlineData(265f, 270f)]
	[InlineData(100f, 87f)]
	[InlineData(200f, 200f)]
	[InlineData(30f, 30f)]
	public void RotationYHoldsTheYawInBounds(float yaw, float held)
	{
		Run("Play", "wait 0.02");
		Object("Main Camera").transform.eulerAngles = new Vector3(0f, yaw, 0f);
		Do("wait 0.02");
		Assert.Equal(held, Object("Main Camera").transform.eulerAngles.y, 2);
	}

	[Theory]
	[InlineData("PistolClick", 2100, "PISTOL_PURCHASE")]
	[InlineData("ShotGunClick", 2500, "SHOTGUN_PURCHASE")]
	[InlineData("AK47Click", 3000, "AK47_PURCHASE")]
	[InlineData("MachineGunClick", 3500, "MACHINEGUN_PURCHASE")]
	[InlineData("RocketLauncherClick", 4000, "RPG_PURCHASE")]
	[InlineData("SniperClick", 5000, "SNIPER_PURCHASE")]
	public void YesBuysTheChosenWeaponOnlyWithItsPrice(string click, int price, string flag)
	{
		// One coin short opens NoCoins_Canvas and leaves the purchase flag at 0.
		Run("LevelChoose", "pref Total_Money " + (price - 1), "wait 0.02", "click " + click, "click YesBT");
		Assert.True(On("NoCoins_Canvas"));
		Assert.Equal(0, PlayerPrefs.GetInt(flag));
		// The exact price buys the weapon, leaves zero coins and sets the flag to 1.
		Do("pref Total_Money " + price, "click YesBT");
		Assert.Equal(0, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(1, PlayerPrefs.GetInt(flag));
	}

	/// <summary>
	/// Each ammo pack sets both its pref and its label to the listed rounds. For example, the AK47
	/// pack costs 500 coins for 500 rounds.
	/// </summary>
	[Theory]
	[InlineData("PistolAmo", 100, "PISTOL_AMO", 200, "Pistol_Ammo")]
	[InlineData("ShotGunAmo", 200, "SHOTGUN_AMO", 400, "Shotgun_Ammo")]
	[InlineData("AK47Amo", 500, "AK47_AMO", 500, "AK47_Ammo")]
	[InlineData("MachineGunAmo", 1000, "MACHINEGUN_AMO", 1500, "MachineGun_Ammo")]
	[InlineData("RPGAmo", 500, "RPG_AMO", 10, "RPG_Ammo")]
	[InlineData("SniperAmmo", 200, "SNIPER_AMO", 100, "Sniper_Ammo")]
	public void AnAmmoPackCostsItsCoinsForItsRounds(string method, int price, string key, int rounds, string label)
	{
		Run("LevelChoose", "pref Total_Money " + (price - 1), "wait 0.02", "click " + method);
		Assert.True(On("NoCoins_Canvas"));
		// The exact price is spent down to zero. The wait lets the label update before it is read.
		Do("pref Total_Money " + price, "click " + method, "wait 0.02");
		Assert.Equal(0, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(rounds, PlayerPrefs.GetInt(key));
		Assert.Equal(rounds.ToString(), Get<Text>(label).text);
	}

	[Fact]
	public void SoundTurnedOffStaysOffAfterTheFirstStart()
	{
		// With Zombie set to 100 and sound set to 0, the sound pref must stay 0, the icon must
		// show Sound_Off and no "sound: play" line may be printed.
		string printed = Run("Splash", "pref Zombie 100", "pref Zombi_Game_Sound 0", "wait 0.02");
		Assert.Equal(0, PlayerPrefs.GetInt("Zombi_Game_Sound"));
		Assert.Equal("Sound_Off", Get<RawImage>("Sound_Icon").texture.name);
		Assert.DoesNotContain("sound: play", printed);
	}

	/// <summary>
	/// Seconds are truncated and zero-padded after two spaces, a colon and a space. For example,
	/// 125.4 s is 2 minutes and 5 s, shown as "2  : 05".
	/// </summary>
	[Theory]
	[InlineData(125.4f, "2  : 05")]
	[InlineData(70.5f, "1  : 10")]
	public void TheCountdownShowsMinutesAndTwoDigitSeconds(float left, string label)
	{
		Run("Timed");
		// 0.02 s is added to cover the 0.02 s wait that follows, so the label is read with the
		// time left at the intended value.
		Timer.timer = left + 0.02f;
		Do("wait 0.02");
		// Timer.timer is static, so it is set back to 300 before the assertion.
		Timer.timer = 300f;
		Assert.Equal(label, Get<Text>("Timer_Text").text);
	}
}
