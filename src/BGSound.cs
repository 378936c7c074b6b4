using UnityEngine;

/// <summary>
/// The game's sounds, on the object "ForSound": the splash and play-area music and one effect per
/// button, zombie death and gun. A sound plays only while "Zombi_Game_Sound" is 1, the setting that
/// SplashHandle keeps; a stop always stops. The first ForSound lives across scene loads, so the music
/// plays on into the next scene; the copy a later scene brings removes itself.
/// </summary>
public class BGSound : MonoBehaviour {
	public AudioSource Splash_BG_Sound;
	public AudioSource Play_Area_BG_Sound;
	public AudioSource BT_Sound;
	public AudioSource Small_Zombie_Man_Death_Sound;
	public AudioSource Girl_Zombi_1_Death_Sound;
	public AudioSource Girl_Zombi_2_Death_Sound;
	public AudioSource Medium_Zombi_Death_Sound;
	public AudioSource Big_Zombi_Death_Sound;
	public AudioSource Hulk_Zombi_Death_Sound;
	public AudioSource Pistol_0_Sound;
	public AudioSource Pistol_1_Sound;
	public AudioSource Ak_47_2_Sound;
	public AudioSource Sniper_3_Sound;
	public AudioSource MachineGun_4_Sound;

	void Awake () {
		if (GameObject.Find ("ForSound") != gameObject) {
			Destroy (gameObject);
		} else {
			DontDestroyOnLoad (gameObject);
		}
	}

	void Effect (AudioSource source) {
		if (PlayerPrefs.GetInt ("Zombi_Game_Sound") == 1) {
			source.Play ();
		}
	}

	// Music that is already playing plays on.
	void Music (AudioSource source) {
		if (!source.isPlaying) {
			Effect (source);
		}
	}

	public void Splash_BG_Play () { Music (Splash_BG_Sound); }
	public void Splash_BG_Stop () { Splash_BG_Sound.Stop (); }
	public void Play_Area_BG_Play () { Music (Play_Area_BG_Sound); }
	public void Play_Area_BG_Stop () { Play_Area_BG_Sound.Stop (); }

	public void BTEffect () { Effect (BT_Sound); }

	public void Small_Zombie_Man_SoundEffect () { Effect (Small_Zombie_Man_Death_Sound); }
	public void Girl_Zombi_1_Death_SoundEffect () { Effect (Girl_Zombi_1_Death_Sound); }
	public void Girl_Zombi_2_Death_SoundEffect () { Effect (Girl_Zombi_2_Death_Sound); }
	public void Medium_Zombi_Death_SoundEffect () { Effect (Medium_Zombi_Death_Sound); }
	public void Big_Zombi_Death_SoundEffect () { Effect (Big_Zombi_Death_Sound); }
	public void Hulk_Zombi_Death_SoundEffect () { Effect (Hulk_Zombi_Death_Sound); }

	public void Pistol_0_GunSound_Click () { Effect (Pistol_0_Sound); }
	public void Pistol_1_GunSound_Click () { Effect (Pistol_1_Sound); }
	public void Ak_47_2_GunSound_Click () { Effect (Ak_47_2_Sound); }
	public void Sniper_3_Gunsound_Click () { Effect (Sniper_3_Sound); }
	public void MachineGun_4_GunSound_Click () { Effect (MachineGun_4_Sound); }
}
