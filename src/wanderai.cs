/*
 * Controls a ground enemy that chases the object tagged Player on the NavMesh, attacks within one
 * unit and dies when bullet hits empty its health bar image. Update re-aims the enemy and
 * re-targets the agent each frame, then picks a chase speed from the "gun" PlayerPrefs value and
 * WhoI_Speed. OnTriggerEnter lowers the bar by a per-gun step and shows it briefly. On the first
 * emptying it plays a death sound picked by WhoI, calls Play_Area and schedules destruction. The
 * animation and SpeedControl flags, cleared on death, are what stop Update from attacking or
 * setting a speed afterwards.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.AI;

public class wanderai : MonoBehaviour {

	public GameObject efectpart;
	private GameObject Efect;

    public Animation Walk_Animation;
    public Animation Attack_Animation;
    public Animation Death_Animation;

	private Transform target;
	public NavMeshAgent agent = null;
	float timer;
	/// <summary>
	/// Hits left per gun. The health bar decides death, not these counters: they only gate the
	/// chase speed in Update, and they keep falling below zero once spent.
	/// </summary>
	int Pistol_to_Hit = 5;
	int Ak_47_to_Hit = 4;
	int Sniper_to_Hit = 2;
	int Machine_to_Hit = 10;


	Transform Player;
	float PlayerDistance;

	/// <summary>
	/// Health bar whose fillAmount every hit lowers; it is shown for half a second after each hit.
	/// </summary>
	public Image Zombi_Blood;
	public int  WhoI;
	/// <summary>
	/// Chase-speed group, 0 or 1. Any other value never has its speed set by the distance branches.
	/// </summary>
	public int WhoI_Speed;
	public bool animation = true;
	public bool SpeedControl = true;

	void Start () {
		Walk_Animation.Play ("walk");
		Player = GameObject.FindWithTag ("Player").transform;
		agent = GetComponent<NavMeshAgent> ();
	}
    
	void Update ()
    {
		
		Vector3 pos = Player.transform.position;
		// The target is flattened to the enemy's own height, so LookAt turns it only around the
		// vertical axis.
		pos.y = transform.position.y;
		transform.LookAt(pos);
		agent = gameObject.GetComponent<NavMeshAgent> ();
		// The destination is refreshed every frame, so the path follows a moving player.
		agent.SetDestination (Player.transform.position);

		// To attack Player 

		PlayerDistance = Vector3.Distance(Player.transform.position, transform.position);
		// Under one unit the agent stops, and the attack plays while alive. At exactly one unit no
		// branch matches and the last speed stays.
		if (PlayerDistance < 1f) {
			agent.speed = 0;
			if (animation) 
			{
				Attack_Animation.Play("attack");
			}
		} else if (PlayerDistance > 1f && PlayerPrefs.GetInt("gun") == 0 && Pistol_to_Hit>0) 
		{
			// Speeds by gun and WhoI_Speed: gun 0 gives 0.45 or 1, gun 1 gives 0.5 or 1, gun 2
			// gives 0.8 or 1, gun 3 gives 1 or 1.5, and gun 4 gives 1.5 for both. For example, gun
			// 3 with WhoI_Speed 1 sets 1.5 while the sniper counter is above 0. Once the current
			// gun's counter reaches 0 with the bar not yet empty, no branch matches and the agent
			// keeps its last speed.
			if (WhoI_Speed == 0) {
				if (SpeedControl) {
					agent.speed = 0.45f;
				}
			} else if (WhoI_Speed == 1) {
				if (SpeedControl) {
					agent.speed = 1f;
				}
			}
		} else if (PlayerDistance > 1f && PlayerPrefs.GetInt("gun") == 1 && Pistol_to_Hit>0) 
		{
			// Gun 1 is checked against the pistol counter, matching OnTriggerEnter, which counts
			// both guns 0 and 1 there.
			if (WhoI_Speed == 0) {
				if (SpeedControl) {
					agent.speed = 0.5f;
				}
			} else if (WhoI_Speed == 1) {
				if (SpeedControl) {
					agent.speed = 1f;
				}
			}
		}
			
			
	    else if (PlayerDistance > 1f && PlayerPrefs.GetInt("gun") == 2 && Ak_47_to_Hit>0) 
		{
			if (WhoI_Speed == 0) {
				if (SpeedControl) {
					agent.speed = 0.8f;
				}
			} else if (WhoI_Speed == 1) {
				if (SpeedControl) {
					agent.speed = 1f;
				}
			}
		} else if (PlayerDistance > 1f && PlayerPrefs.GetInt("gun") == 3 && Sniper_to_Hit>0) 
		{
			if (WhoI_Speed == 0) {
				if (SpeedControl) {
					agent.speed = 1f;
				}
			} else if (WhoI_Speed == 1) {
				if (SpeedControl) {
					agent.speed = 1.5f;
				}
			}
		}
		else if (PlayerDistance > 1f && PlayerPrefs.GetInt("gun") == 4 && Machine_to_Hit>0) 
		{
			if (WhoI_Speed == 0) {
				if (SpeedControl) {
					agent.speed = 1.5f;
				}
			} else if (WhoI_Speed == 1) {
				if (SpeedControl) {
					agent.speed = 1.5f;
				}
			}
		}
	}


	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Bullet") 
		{
			// Guns 0 and 1 share a 0.2 step, so five hits empty a full bar: 1, 0.8, 0.6, 0.4, 0.2,
			// then a value near 0. Gun values outside 0 to 4 match no branch, and the hit is
			// ignored.
			if (PlayerPrefs.GetInt("gun") == 0 || PlayerPrefs.GetInt("gun") == 1) 
			{
				// The hit effect is spawned at the enemy and removed three seconds later.
				Efect = Instantiate (efectpart, transform.position, Quaternion.identity);
				Destroy (Efect, 3f);

				Zombi_Blood.enabled = true;
				// Unity clamps fillAmount to 0..1, so further hits leave an empty bar at 0 rather
				// than below it.
				Zombi_Blood.fillAmount -= 0.2f;
				// Each hit starts its own hide timer, so after quick hits the bar is hidden half a
				// second after the first of them, not the last.
				StartCoroutine ("ZombiBloodImageFalse");

				Pistol_to_Hit--;
				// The bar is lowered by every gun, so mixed-gun hits add up; float steps can leave a
				// remainder far under the smallest step. The tag keeps a dead zombie from dying again.
				if (Zombi_Blood.fillAmount < 0.01f && gameObject.tag != "deadzombie") 
				{
					gameObject.tag= "deadzombie";
					// WhoI 1 to 6 picks the death sound on the object named ForSound. Any other
					// value plays no sound, but the death still goes ahead.
					if (WhoI == 1) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Small_Zombie_Man_SoundEffect ();
					}
					else if (WhoI == 2) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Girl_Zombi_1_Death_SoundEffect ();
					}
					else if (WhoI == 3) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Girl_Zombi_2_Death_SoundEffect ();
					}
					else if (WhoI == 4) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Medium_Zombi_Death_SoundEffect ();
					}
					else if (WhoI == 5) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Big_Zombi_Death_SoundEffect ();
					}
					else if (WhoI == 6) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Hulk_Zombi_Death_SoundEffect ();
					}
					
					agent.speed = 0;
					// Count and then Check on the Main Camera's Play_Area run once per enemy,
					// since the tag check guards this block.
					GameObject MainCamera = GameObject.Find ("Main Camera");
					Play_Area PlayArea = MainCamera.GetComponent<Play_Area> ();
					PlayArea.Count ();
					PlayArea.Check ();
					// Stops Update from replaying the attack and, whatever the gun, from setting a
					// chase speed again, so the speed stays 0.
					animation = false;
					SpeedControl = false;
					agent.speed = 0;
					Attack_Animation.Stop ("attack");
					Death_Animation.Play ("death");
					// Destroys the enemy three seconds after the death clip starts.
					StartCoroutine ("ZombiDestoy");
				}
			} 
			else if (PlayerPrefs.GetInt("gun") == 2) 
			{
				Efect = Instantiate (efectpart, transform.position, Quaternion.identity);
				Destroy (Efect, 3f);
				
				Zombi_Blood.enabled = true;
				// Gun 2 steps by 0.25, so four hits empty a full bar. Mixed hits add up: one gun 3
				// hit (0.5) plus two gun 2 hits (0.25 each) also empty it.
				Zombi_Blood.fillAmount -= 0.25f;
				StartCoroutine ("ZombiBloodImageFalse");

				Ak_47_to_Hit--;
				if (Zombi_Blood.fillAmount < 0.01f && gameObject.tag != "deadzombie") 
				{
						gameObject.tag= "deadzombie";
						if (WhoI == 1) 
						{
							GameObject ForSound = GameObject.Find ("ForSound");
							BGSound scriptFile = ForSound.GetComponent<BGSound> ();
							scriptFile.Small_Zombie_Man_SoundEffect ();
						}
						else if (WhoI == 2) 
						{
							GameObject ForSound = GameObject.Find ("ForSound");
							BGSound scriptFile = ForSound.GetComponent<BGSound> ();
							scriptFile.Girl_Zombi_1_Death_SoundEffect ();
						}
						else if (WhoI == 3) 
						{
							GameObject ForSound = GameObject.Find ("ForSound");
							BGSound scriptFile = ForSound.GetComponent<BGSound> ();
							scriptFile.Girl_Zombi_2_Death_SoundEffect ();
						}
						else if (WhoI == 4) 
						{
							GameObject ForSound = GameObject.Find ("ForSound");
							BGSound scriptFile = ForSound.GetComponent<BGSound> ();
							scriptFile.Medium_Zombi_Death_SoundEffect ();
						}
						else if (WhoI == 5) 
						{
							GameObject ForSound = GameObject.Find ("ForSound");
							BGSound scriptFile = ForSound.GetComponent<BGSound> ();
							scriptFile.Big_Zombi_Death_SoundEffect ();
						}
						else if (WhoI == 6) 
						{
							GameObject ForSound = GameObject.Find ("ForSound");
							BGSound scriptFile = ForSound.GetComponent<BGSound> ();
							scriptFile.Hulk_Zombi_Death_SoundEffect ();
						}
						
						agent.speed = 0;
						GameObject MainCamera = GameObject.Find ("Main Camera");
						Play_Area PlayArea = MainCamera.GetComponent<Play_Area> ();
						PlayArea.Count ();
						PlayArea.Check ();
						animation = false;
						SpeedControl = false;
						agent.speed = 0;
						Attack_Animation.Stop ("attack");
						Death_Animation.Play ("death");
						StartCoroutine ("ZombiDestoy");

				}
			}
			else if (PlayerPrefs.GetInt("gun") == 3) 
			{
				Efect = Instantiate (efectpart, transform.position, Quaternion.identity);
				Destroy (Efect, 3f);
				
				Zombi_Blood.enabled = true;
				// Gun 3 steps by 0.5, so two hits empty a full bar.
				Zombi_Blood.fillAmount -= 0.5f;
				StartCoroutine ("ZombiBloodImageFalse");

				Sniper_to_Hit--;
				if (Zombi_Blood.fillAmount < 0.01f && gameObject.tag != "deadzombie") 
				{
					gameObject.tag= "deadzombie";
					if (WhoI == 1) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Small_Zombie_Man_SoundEffect ();
					}
					else if (WhoI == 2) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Girl_Zombi_1_Death_SoundEffect ();
					}
					else if (WhoI == 3) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Girl_Zombi_2_Death_SoundEffect ();
					}
					else if (WhoI == 4) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Medium_Zombi_Death_SoundEffect ();
					}
					else if (WhoI == 5) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Big_Zombi_Death_SoundEffect ();
					}
					else if (WhoI == 6) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Hulk_Zombi_Death_SoundEffect ();
					}
					
					agent.speed = 0;
					GameObject MainCamera = GameObject.Find ("Main Camera");
					Play_Area PlayArea = MainCamera.GetComponent<Play_Area> ();
					PlayArea.Count ();
					PlayArea.Check ();
					animation = false;
					SpeedControl = false;
					agent.speed = 0;
					Attack_Animation.Stop ("attack");
					Death_Animation.Play ("death");
					StartCoroutine ("ZombiDestoy");
				}
			}
			else if (PlayerPrefs.GetInt("gun") == 4) 
			{
				Efect = Instantiate (efectpart, transform.position, Quaternion.identity);
				Destroy (Efect, 3f);
				
				Zombi_Blood.enabled = true;
				// Gun 4 steps by 0.1, so ten hits empty a full bar, the most of any gun.
				Zombi_Blood.fillAmount -= 0.1f;
				StartCoroutine ("ZombiBloodImageFalse");

				Machine_to_Hit--;
				if (Zombi_Blood.fillAmount < 0.01f && gameObject.tag != "deadzombie") 
				{
					gameObject.tag= "deadzombie";
					if (WhoI == 1) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Small_Zombie_Man_SoundEffect ();
					}
					else if (WhoI == 2) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Girl_Zombi_1_Death_SoundEffect ();
					}
					else if (WhoI == 3) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Girl_Zombi_2_Death_SoundEffect ();
					}
					else if (WhoI == 4) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Medium_Zombi_Death_SoundEffect ();
					}
					else if (WhoI == 5) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Big_Zombi_Death_SoundEffect ();
					}
					else if (WhoI == 6) 
					{
						GameObject ForSound = GameObject.Find ("ForSound");
						BGSound scriptFile = ForSound.GetComponent<BGSound> ();
						scriptFile.Hulk_Zombi_Death_SoundEffect ();
					}
					
					agent.speed = 0;
					GameObject MainCamera = GameObject.Find ("Main Camera");
					Play_Area PlayArea = MainCamera.GetComponent<Play_Area> ();
					PlayArea.Count ();
					PlayArea.Check ();
					animation = false;
					SpeedControl = false;
					agent.speed = 0;
					Attack_Animation.Stop ("attack");
					Death_Animation.Play ("death");
					StartCoroutine ("ZombiDestoy");
				}
			}
		}
	}

	/// <summary>
	/// Destroying the object also ends any hide timer still pending on it.
	/// </summary>
	IEnumerator ZombiDestoy()
	{
		yield return new WaitForSeconds (3f);
		Destroy (this.gameObject);
	}

	IEnumerator ZombiBloodImageFalse()
	{
		yield return new WaitForSeconds (0.5f);
		Zombi_Blood.enabled = false;
	}
}
