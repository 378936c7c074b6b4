/*
 * Drives a flying enemy that homes in on the object tagged Player, plays an attack within one unit
 * and dies after a per-gun number of bullet hits. Start launches the flying coroutine. Update
 * stops it on contact, and OnTriggerEnter stops it on death. The gun is read from the "gun"
 * PlayerPrefs value on every hit, and each gun has its own hit counter. On death gravity is
 * switched on and the body falls. Update swaps the death clip once the body drops below a height
 * of -15, and the object is destroyed three seconds after death.
 */
using UnityEngine;
using System.Collections;

public class plane_run : MonoBehaviour {
	public GameObject efectpart;
	private GameObject Efect;

	public Animation FlyingZombi_Animation;
	public Animation FlyingZombi_Attack_Animation;
	public Animation FlyingZombi_Death_Animation_4;
	public Animation FlyingZombi_Death_Animation_5;

	bool animation = true;
	Vector3 abc;
	public static int planekill;

	Transform Player;
	float PlayerDistance;


	/// <summary>
	/// Hits left per gun, each counted separately: an enemy hit five times with gun 0 and then
	/// switched to gun 2 still needs six gun 2 hits.
	/// </summary>
	int Pistol_to_Hit = 8;
	int Ak_47_to_Hit = 6;
	int Sniper_to_Hit = 2;
	int Machine_to_Hit = 15;

	bool FlyingPos = true;

	void Start () {
		FlyingZombi_Animation["Flying"].speed= 1f;
		FlyingZombi_Animation.Play("Flying");

		Player = GameObject.FindWithTag ("Player").transform;
		transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		// Started by its string name, which is what lets StopCoroutine("flying") in Update and
		// OnTriggerEnter stop it.
		StartCoroutine ("flying");

	}
	/// <summary>
	/// Set on death and cleared once the falling body passes y = -15, so the clip swap in Update
	/// happens once.
	/// </summary>
	bool IsCompleteDeath;
	public int WhoI;

	// Update is called once per frame
	void Update () 
	{
		PlayerDistance = Vector3.Distance(Player.transform.position, transform.position);
		// Under one unit the attack plays and the homing stops, but only while animation is true,
		// so a dead enemy does not attack. Nothing restarts flying if the player moves away again.
		if (PlayerDistance < 1f) {
			if (animation) 
			{
				FlyingZombi_Attack_Animation["attack"].speed= 1f;
				FlyingZombi_Attack_Animation.Play("attack");
				StopCoroutine ("flying");
				// For WhoI 1 the object named fly(Clone) is moved to a fixed world position and
				// rotation.
				if (WhoI == 1) 
				{
					GameObject fly = GameObject.Find ("fly(Clone)");
					fly.transform.position = new Vector3 (-9.385501f, -17.3196f, -43.22631f);
					fly.transform.rotation = Quaternion.Euler (4.881183f, 186.7067f, 2.677754f);
				}
			}
		} 
			
		if (IsCompleteDeath == true) {
			if (transform.position.y < -15f) {
				FlyingZombi_Death_Animation_5.Stop ("Death_5");
				FlyingZombi_Death_Animation_4.Play ("Death_4");
				IsCompleteDeath = false;
			}
		}

	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Bullet") 
		{

			// Guns 0 and 1 share the pistol counter. A gun value outside 0 to 4 matches no branch,
			// so that hit spawns no effect and lowers no counter.
			if (PlayerPrefs.GetInt("gun") == 0 || PlayerPrefs.GetInt("gun") == 1) {
				// Each hit spawns the effect prefab at the enemy's position and removes it three
				// seconds later.
				Efect = Instantiate (efectpart, transform.position, Quaternion.identity);
				Destroy (Efect, 3f);

				Pistol_to_Hit--;
				// Runs only once: animation is false once dead, so another gun's counter reaching 0
				// on the falling body is no second kill.
				if (Pistol_to_Hit == 0 && animation) {
					IsCompleteDeath = true;
					GameObject MainCamera = GameObject.Find ("Main Camera");
					Play_Area PlayArea = MainCamera.GetComponent<Play_Area> ();
					PlayArea.Count ();
					PlayArea.Check ();
					animation = false;
					StopCoroutine ("flying");
					FlyingZombi_Animation.Stop ("Flying");
					FlyingZombi_Attack_Animation.Stop ("attack");
					FlyingZombi_Death_Animation_5.Play ("Death_5");
					// With gravity on and the flying coroutine stopped, the body falls, and Update
					// watches its height through IsCompleteDeath.
					Rigidbody rb = GetComponent<Rigidbody> ();
					rb.useGravity = true;
					// Destroys the enemy three seconds after death, whether or not the fall has
					// reached y = -15.
					StartCoroutine ("FlyingZombiDistroy");
				
				}
			}
			else if(PlayerPrefs.GetInt("gun") == 2){
				Efect = Instantiate (efectpart, transform.position, Quaternion.identity);
				Destroy (Efect, 3f);
				
				Ak_47_to_Hit--;
				if (Ak_47_to_Hit == 0 && animation) {
					IsCompleteDeath = true;
					GameObject MainCamera = GameObject.Find ("Main Camera");
					Play_Area PlayArea = MainCamera.GetComponent<Play_Area> ();
					PlayArea.Count ();
					PlayArea.Check ();
					animation = false;
					StopCoroutine ("flying");
					FlyingZombi_Animation.Stop ("Flying");
					FlyingZombi_Attack_Animation.Stop ("attack");
					FlyingZombi_Death_Animation_5.Play ("Death_5");
					Rigidbody rb = GetComponent<Rigidbody> ();
					rb.useGravity = true;
					StartCoroutine ("FlyingZombiDistroy");
				
				}
			}
			else if(PlayerPrefs.GetInt("gun") == 3){
				Efect = Instantiate (efectpart, transform.position, Quaternion.identity);
				Destroy (Efect, 3f);
				
				Sniper_to_Hit--;
				if (Sniper_to_Hit == 0 && animation) {
					IsCompleteDeath = true;
					GameObject MainCamera = GameObject.Find ("Main Camera");
					Play_Area PlayArea = MainCamera.GetComponent<Play_Area> ();
					PlayArea.Count ();
					PlayArea.Check ();
					animation = false;
					StopCoroutine ("flying");
					FlyingZombi_Animation.Stop ("Flying");
					FlyingZombi_Attack_Animation.Stop ("attack");
					FlyingZombi_Death_Animation_5.Play ("Death_5");
					Rigidbody rb = GetComponent<Rigidbody> ();
					rb.useGravity = true;
					StartCoroutine ("FlyingZombiDistroy");
					
				}
			}
			else if(PlayerPrefs.GetInt("gun") == 4){
				Efect = Instantiate (efectpart, transform.position, Quaternion.identity);
				Destroy (Efect, 3f);
				
				Machine_to_Hit--;
				if (Machine_to_Hit == 0 && animation) {
					IsCompleteDeath = true;
					GameObject MainCamera = GameObject.Find ("Main Camera");
					Play_Area PlayArea = MainCamera.GetComponent<Play_Area> ();
					PlayArea.Count ();
					PlayArea.Check ();
					animation = false;
					StopCoroutine ("flying");
					FlyingZombi_Animation.Stop ("Flying");
					FlyingZombi_Attack_Animation.Stop ("attack");
					FlyingZombi_Death_Animation_5.Play ("Death_5");
					Rigidbody rb = GetComponent<Rigidbody> ();
					rb.useGravity = true;
					StartCoroutine ("FlyingZombiDistroy");
					
				}
			}
		}
	}

	IEnumerator flying()
	{
		while (true) 
		{
			
			abc.y -= 0.5f;
			// Velocity is cleared each step so a physics push does not carry the enemy along. It
			// then faces the player and moves forward one unit per second along its own forward
			// axis.
			GetComponent<Rigidbody> ().velocity = Vector3.zero;
			transform.LookAt(Player);
			transform.Translate(Vector3.forward*1*Time.deltaTime);
			// A zero-second wait resumes on a later frame, so the step runs about once per frame.
			yield return new WaitForSeconds (0f);
		}


	}


	IEnumerator FlyingZombiDistroy()
	{
		yield return new WaitForSeconds (3f);
		Destroy (this.gameObject);
	}

}
