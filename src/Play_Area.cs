using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.AI;
using System;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class Play_Area : MonoBehaviour {
	/// <summary>
	/// Pause, level-complete and game-over canvases. Start hides all three, and every show or hide
	/// in this class flips Canvas.enabled instead of activating or deactivating the GameObject.
	/// </summary>
	public Canvas Paush_Alert;
	public Canvas Level_Complet_Alert;
	public Canvas Game_Over_Alert;
	/// <summary>
	/// Health bar whose fillAmount, from 0 to 1, is the player's health. The damage methods
	/// subtract from it, LevelComplate_Corotine turns it into stars and BT_Next_Level_Click refills
	/// it to 1. Start never touches it, so damage carries over from one wave to the next within a
	/// level.
	/// </summary>
	public Image Player_Blood_Image;
	int Blood;

	/// <summary>
	/// Enemy prefabs, one for each spawner coroutine, each instantiated with identity rotation.
	/// Every clear-out in this class finds enemies only by the "ENEMY" tag, so a spawned copy
	/// without that tag survives wave changes and game over.
	/// </summary>
	public GameObject Small_Zombi_Man;
	public GameObject Small_Zombi_Girl_1;
	public GameObject Small_Zombi_Girl_2;
	public GameObject Medium_Zombi_Man;
	public GameObject Big_Zombi_1;
	public GameObject Big_Zombi_Runing_1;
	public GameObject Hulk_1;
	public GameObject Hulk_Runing_1;
	public GameObject Flying_Zombi_1;
	public GameObject Flying_Zombi_2;
	private NavMeshAgent agent;

	/// <summary>
	/// Number of enemies a spawner places in its current run. The spawner loop compares its counter
	/// to this field on every pass, so the value must be in place before the coroutine starts.
	/// Start zeroes most of these fields, and First_Time_Call then sets the ones its level uses.
	/// </summary>
	private int Small_Zombi_Man_Span;
	private int Small_Zombi_Girl_1_Span;
	private int Small_Zombi_Girl_2_Span;
	private int Medium_Zombi_Man_Span;
	private int Big_Zombi_Span;
	private int Big_Zombi_Runing_Span;
	private int Hulk_Zombi_Span;
	private int Hulk_Zombi_Runing_Span;
	private int Flying_Zombi_Span_1;
	private int Flying_Zombi_Span_2;

	private int AI_Police_Span;
	private int Helicopter_Span;
	private int plan_Span;	

	/// <summary>
	/// Spawn-point cursors, one per spawner. On each pass the cursor goes up by one and wraps back
	/// to 1 once it passes 9, or once it passes 3 for the two flying spawners (R9 and R10). The
	/// different starting values stagger the first boxes: R1 starts at 0, so its first spawn uses
	/// box 1; R2 starts at 1 and uses box 2; R3 starts at 2 and uses box 3. No code here resets
	/// them, so each cycle carries on across waves and levels.
	/// </summary>
	private int R1 = 0;
	private int R2 = 1;
	private int R3 = 2;
	private int R4 = 0;
	private int R5= 1;
	private int R6 = 1;
	private int R7 = 2;
	private int R8 = 0;
	private int R9 = 0;
	private int R10 = 1;
	private int R11 = 0;
	private int R12 = 0;
	private int R13 = 1;

	/// <summary>
	/// Selects which screen Check shows next. A value of 1 shows the wave-1 screen at once. Values
	/// 2 and 3 show the wave-2 and wave-3 screens once the kill target is reached. Any other value
	/// ends the level; Wave_3_Complet_Click uses 0 for this. Only the wave buttons and the
	/// next-level button assign it.
	/// </summary>
	private int Wave_Stage = 1;
	
	/// <summary>
	/// Seconds a spawner waits after each spawn before the next one. The value is read again at
	/// every wait, so changing it during a run changes the remaining gaps. WaitForSeconds counts
	/// scaled time, so setting Time.timeScale to 0 freezes every spawner at its current wait.
	/// </summary>
	private float Small_Zombi_Man_DelayTime;
	private float Small_Zombi_Girl_1_DelayTime;
	private float Small_Zombi_Girl_2_DelayTime;
	private float Medium_Zombi_Man_DelayTime;
	private float Big_Zombi_DelayTime;
	private float Big_Zombi_Runing_DelayTime;
	private float Hulk_Zombi_DelayTime;
	private float Hulk_Zombi_Runing_DelayTime;
	private float Flying_Zombi_1_DelayTime;
	private float Flying_Zombi_2_DelayTime;
	private float Helicopter_DelayTime;
	private float Plan_DelayTime;
	private float AI_Police_DelayTime;

	/// <summary>
	/// Kills counted since the last Start. Count raises it and Start sets it back to 0. Because of
	/// that reset, the same per-level target in Check applies to each spawn set separately rather
	/// than to the whole level.
	/// </summary>
	private int Kill;
	public Text KillCount_Text;
	public Text Level_Complet_Kill_Text;
	public RawImage Level_Complet_Star;
	/// <summary>
	/// Star images indexed by the number of stars earned. LevelComplate_Corotine reads indices 0 to
	/// 3, so the array needs at least four entries.
	/// </summary>
	public Texture[] StarTexture;

	/// <summary>
	/// Called by Unity and also again by the wave and next-level buttons, so it must be safe to
	/// re-run. It clears live enemies, resets the kill count and restarts the spawners for the
	/// level now in "GRAND_LEVEL". Wave_Stage, the R cursors and the health fill are not reset
	/// here.
	/// </summary>
	void Start (){
		// The sound preference is only used to turn audio back on. For any value other than 1 the
		// listener volume stays where it was, which can be 0 after a pause or the end of a level.
		if (PlayerPrefs.GetInt ("Zombi_Game_Sound") == 1) {
			AudioListener.volume = 1;
		}

		// Removes enemies left over from the previous spawn set. This matters because the wave
		// buttons and the next-level button re-run Start in the middle of a session.
		GameObject[] enemies = GameObject.FindGameObjectsWithTag ("ENEMY");
		foreach (GameObject enemy in enemies) {
			Destroy (enemy);
		}

		StartCoroutine("BannerAdd");

		// A scene object named "ForSound" carrying a BGSound component must exist, since the
		// lookup is used directly. The splash music is stopped before the play-area music starts.
		GameObject ForSound = GameObject.Find( "ForSound" );
		BGSound backgroundSoundScript = ForSound.GetComponent<BGSound>();
		backgroundSoundScript.Splash_BG_Stop ();
		backgroundSoundScript.Play_Area_BG_Play ();

		// Hiding all three alerts here also closes the level-complete canvas when
		// BT_Next_Level_Click re-runs Start.
		this.Paush_Alert.enabled = false;
		this.Level_Complet_Alert.enabled = false;
		this.Game_Over_Alert.enabled = false;

		// Setting Kill back to 0 is what lets each spawn set be measured against the same target
		// in Check. The on-screen counter is refreshed in the same step so it shows 0 right away.
		this.Kill = 0;
		KillCount_Text.text = this.Kill.ToString ();

		agent = GetComponent<NavMeshAgent>();

		// Clears the spawn counts before First_Time_Call sets the ones for this level.
		// Big_Zombi_Runing_Span and Hulk_Zombi_Runing_Span are not in this list. They are written
		// only by First_Time_Call, on the levels from 20 to 25 that start those spawners.
		Small_Zombi_Man_Span = 0;
		Small_Zombi_Girl_1_Span = 0;
		Small_Zombi_Girl_2_Span = 0;
		Medium_Zombi_Man_Span = 0;
		Big_Zombi_Span = 0;
		Hulk_Zombi_Span = 0;
		Flying_Zombi_Span_1 = 0;
		Flying_Zombi_Span_2 = 0;
		Helicopter_Span = 0;
		plan_Span = 0;
		AI_Police_Span = 0;	

		// The spawn setup must come before Check. With Wave_Stage == 1, Check shows the wave-1
		// screen right after the spawners have been started.
		this.First_Time_Call ();
		this.Check ();

	}
	
	// Update is called once per frame
	void Update (){
	}

	IEnumerator BannerAdd() {
		yield return new WaitForSeconds(1.0f);
		GameObject Ads = GameObject.Find ("Ads");
		if(Ads){
			GoogleMobileAdsDemoScript ads = Ads.GetComponent<GoogleMobileAdsDemoScript>();
		}
	}

	public void BT_Paush_Click(){	
		// Mutes all audio, shows the pause canvas and sets Time.timeScale to 0. A time scale of 0
		// holds every WaitForSeconds in this class: the spawners, the hit flash and the
		// wave-screen delays all wait until BT_Play_Click sets the scale back to 1.
		AudioListener.volume = 0;
		this.Paush_Alert.enabled = true;
		Time.timeScale=0f;
	}

	public void BT_Play_Click(){
		// Restores normal time. Volume comes back only when the sound preference is 1, so a player
		// with sound off stays muted after unpausing.
		Time.timeScale=1f;
		if (PlayerPrefs.GetInt ("Zombi_Game_Sound") == 1) {
			AudioListener.volume = 1;
		}
		this.Paush_Alert.enabled = false;
	}

	public void BT_Restart_Click(){
		if (PlayerPrefs.GetInt ("Zombi_Game_Sound") == 1) {
			AudioListener.volume = 1;
		}
		// Time.timeScale is global and stays the same across scene loads, so it is set back to 1
		// first. Without this, a restart from the pause or game-over screen would open the
		// "Loading" scene with time still frozen.
		Time.timeScale=1f;
		Application.LoadLevel ("Loading");
	}

	public void BT_Home_Click(){		
		if (PlayerPrefs.GetInt ("Zombi_Game_Sound") == 1) {
			AudioListener.volume = 1;
		}
		// Same time and sound reset as a restart, followed by loading "Splash". The load call does
		// not leave this method, so the code after it still runs. If an "Ads" object is found, its
		// interstitial is requested during this same call.
		Time.timeScale=1f;
		Application.LoadLevel ("Splash");


		GameObject Ads = GameObject.Find ("Ads");
		if(Ads){
			GoogleMobileAdsDemoScript ads = Ads.GetComponent<GoogleMobileAdsDemoScript>();
			ads.ShowIntersialGoogle ();
		}
	}

	public void BT_RateUs_Click(){	
		// Hands the click to the ads component's rate handler. Nothing happens when the scene has
		// no object named "Ads".
		GameObject Ads = GameObject.Find ("Ads");
		if(Ads){
			GoogleMobileAdsDemoScript ads = Ads.GetComponent<GoogleMobileAdsDemoScript>();
			ads.Rate_Us_BT();
		}
	}

	public void BT_More_Game_Click(){	
		// Hands the click to the ads component's more-games handler, and likewise does nothing
		// when there is no object named "Ads".
		GameObject Ads = GameObject.Find ("Ads");
		if(Ads){
			GoogleMobileAdsDemoScript ads = Ads.GetComponent<GoogleMobileAdsDemoScript>();
			ads.More_Game_BT();
		}
	}

	/// <summary>
	/// Small hit that takes 0.04 off the health fill. Image.fillAmount is clamped to the range 0 to
	/// 1, so a subtraction that would go below zero stores exactly 0 and the == 0 test passes. From
	/// full health this happens on the 25th hit, or on the 26th if float rounding leaves a tiny
	/// positive remainder after 25 subtractions.
	/// </summary>
	public void Player_Blood(){

		// The overlay is looked up by name on every hit and shown with a random alpha drawn
		// between the two bounds, so repeated hits flash at different strengths. PlayerHit hides
		// it again 0.5 s later.
		GameObject DamageImage = GameObject.Find ("Demage Player Image");
		DamageImage.GetComponent<RawImage>().enabled=true;
		DamageImage.GetComponent<RawImage>().color = new Color(1.0F, 1.0F, 1.0F, UnityEngine.Random.Range(0.33333333F,0.74509803F));
		StartCoroutine("PlayerHit");

		Player_Blood_Image.fillAmount = Player_Blood_Image.fillAmount - 0.04f;
		// Game over: destroys every "ENEMY" object, requests an interstitial if an "Ads" object
		// exists, mutes audio, shows the game-over canvas and freezes time. Freezing time also
		// stops the spawners from placing more enemies behind the canvas.
		if (Player_Blood_Image.fillAmount == 0) {			
			GameObject[] enemies = GameObject.FindGameObjectsWithTag ("ENEMY");
			foreach (GameObject enemy in enemies) {
				Destroy (enemy);
			}

			GameObject Ads = GameObject.Find ("Ads");
			if (Ads) {
				GoogleMobileAdsDemoScript ads = Ads.GetComponent<GoogleMobileAdsDemoScript> ();
				ads.ShowIntersialGoogle ();
			}
			AudioListener.volume = 0;
			this.Game_Over_Alert.enabled = true;
			Time.timeScale=0f;

		}
	}

	/// <summary>
	/// Heavy hit of 0.5. From full health the fill goes from 1 to 0.5 to 0, and both steps are
	/// exact in float, so the second hit ends the game. This game-over path shows the canvas and
	/// freezes time but leaves the audio volume unchanged.
	/// </summary>
	public void Zombi_Attack(){

		GameObject DamageImage = GameObject.Find ("Demage Player Image");
		DamageImage.GetComponent<RawImage>().enabled=true;
		DamageImage.GetComponent<RawImage>().color = new Color(1.0F, 1.0F, 1.0F, UnityEngine.Random.Range(0.33333333F,0.74509803F));
		StartCoroutine("PlayerHit");

		Player_Blood_Image.fillAmount = Player_Blood_Image.fillAmount - 0.5f;
		if (Player_Blood_Image.fillAmount == 0) {			
			GameObject[] enemies = GameObject.FindGameObjectsWithTag ("ENEMY");
			foreach (GameObject enemy in enemies) {
				Destroy (enemy);
			}

			GameObject Ads = GameObject.Find ("Ads");
			if (Ads) {
				GoogleMobileAdsDemoScript ads = Ads.GetComponent<GoogleMobileAdsDemoScript> ();
				ads.ShowIntersialGoogle ();
			}
			this.Game_Over_Alert.enabled = true;
			Time.timeScale=0f;
		}
	}

	/// <summary>
	/// Light hit of 0.01, so it takes about 100 hits to empty a full bar, with the same flash as
	/// the other damage methods. Its game-over path needs an "Ads" object with a
	/// GoogleMobileAdsDemoScript component in the scene, because that lookup is used without a
	/// check.
	/// </summary>
	public void Helicopter_Fire(){

		GameObject DamageImage = GameObject.Find ("Demage Player Image");
		DamageImage.GetComponent<RawImage>().enabled=true;
		DamageImage.GetComponent<RawImage>().color = new Color(1.0F, 1.0F, 1.0F, UnityEngine.Random.Range(0.33333333F,0.74509803F));
		StartCoroutine("PlayerHit");

		Player_Blood_Image.fillAmount = Player_Blood_Image.fillAmount - 0.01f;
		if (Player_Blood_Image.fillAmount == 0) {
			GameObject[] enemies = GameObject.FindGameObjectsWithTag("ENEMY");
			foreach(GameObject enemy in enemies)
			{
				Destroy (enemy); 
			}	

			GameObject Ads = GameObject.Find ("Ads");
			GoogleMobileAdsDemoScript ads = Ads.GetComponent<GoogleMobileAdsDemoScript>();
			ads.ShowIntersialGoogle ();
			this.Game_Over_Alert.enabled = true;
			Time.timeScale=0f;
		}
	}

	/// <summary>
	/// Same 0.01 damage, flash and game-over steps as Helicopter_Fire. It also uses the "Ads"
	/// lookup directly, so that object must be present when health runs out.
	/// </summary>
	public void AI_Police_Fire(){

		GameObject DamageImage = GameObject.Find ("Demage Player Image");
		DamageImage.GetComponent<RawImage>().enabled=true;
		DamageImage.GetComponent<RawImage>().color = new Color(1.0F, 1.0F, 1.0F, UnityEngine.Random.Range(0.33333333F,0.74509803F));
		StartCoroutine("PlayerHit");

		Player_Blood_Image.fillAmount = Player_Blood_Image.fillAmount - 0.01f;
		if (Player_Blood_Image.fillAmount == 0) {
			GameObject[] enemies = GameObject.FindGameObjectsWithTag("ENEMY");
			foreach(GameObject enemy in enemies)
			{
				Destroy (enemy); 
			}	

			GameObject Ads = GameObject.Find ("Ads");
			GoogleMobileAdsDemoScript ads = Ads.GetComponent<GoogleMobileAdsDemoScript>();
			ads.ShowIntersialGoogle ();
			this.Game_Over_Alert.enabled = true;
			Time.timeScale=0f;
		}
	}

	/// <summary>
	/// Hides the damage overlay after 0.5 s of scaled time. Every hit starts its own copy of this
	/// coroutine. With hits 0.3 s apart, the first copy hides the overlay 0.2 s after the second
	/// hit has shown it, which cuts the second flash short.
	/// </summary>
	IEnumerator PlayerHit(){		
		yield return new WaitForSeconds(0.5f);
		GameObject DamageImage = GameObject.Find ("Demage Player Image");
		DamageImage.GetComponent<RawImage> ().enabled = false;
	}

	public void Count(){
		// Adds one kill and shows the new total. It does not call Check, so the wave screens
		// change only when Check runs while Kill equals the level's target.
		this.Kill = this.Kill + 1;
		KillCount_Text.text = this.Kill.ToString ();
	}

	/// <summary>
	/// Wave state machine. With Wave_Stage == 1 it starts wave 1 without looking at kills.
	/// Otherwise it acts only when Kill equals the level's target exactly, so a count that has
	/// already gone past the target does not end the wave. Targets: levels 1-3 use 20, level 4 uses
	/// 24, 5-8 use 28, 9 uses 30, 10 uses 28, 11 uses 30, 12-13 use 27, 14-17 use 28, 18-19 use 30,
	/// 20 uses 29 and 21-23 use 30, 24 uses 18 and 25-30 use 30. A "GRAND_LEVEL" outside 1-30
	/// matches no branch and nothing starts.
	/// </summary>
	public void Check(){
		// Each branch reads "GRAND_LEVEL" from the preferences again. A missing key reads as 0, so
		// it falls through every branch just like any level outside the handled range.
		if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 1) {
			// This branch runs on every Start while Wave_Stage is still 1: the first call from
			// Unity and every BT_Next_Level_Click.
			if (Wave_Stage == 1) {
				StartCoroutine ("Wave_1_Corotine");
			} else {
				// The kill target is tested before Wave_Stage, so wave 2, wave 3 and the level end
				// all need the same kill count in one Start-to-Check cycle.
				if (Kill == 20) {
					if (Wave_Stage == 2) {
							StartCoroutine ("Wave_2_Corotine");
					} else { 
						if (Wave_Stage == 3) {
								StartCoroutine ("Wave_3_Corotine");
						} else { 
							// Reached when Wave_Stage is neither 1, 2 nor 3. Wave_3_Complet_Click sets
							// Wave_Stage to 0 to get here.
							StartCoroutine ("LevelComplate_Corotine");
						} 
					}
				}
			}
		} else {
			if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 2) {
				if (Wave_Stage == 1) {
					StartCoroutine ("Wave_1_Corotine");
				} else {
					// Level 2 schedules 16 + 5 = 21 enemies per spawn set against a target of 20.
					if (Kill == 20) {
						if (Wave_Stage == 2) {
								StartCoroutine ("Wave_2_Corotine");
						} else { 
							if (Wave_Stage == 3) {
									StartCoroutine ("Wave_3_Corotine");
							} else { 
								StartCoroutine ("LevelComplate_Corotine");
							} 
						}
					}
				}
			} else {
				if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 3) {
					if (Wave_Stage == 1) {
						StartCoroutine ("Wave_1_Corotine");
					} else {
						if (Kill == 20) {
							if (Wave_Stage == 2) {
								StartCoroutine ("Wave_2_Corotine");
							} else { 
								if (Wave_Stage == 3) {
									StartCoroutine ("Wave_3_Corotine");
								} else { 
									StartCoroutine ("LevelComplate_Corotine");
								} 
							}
						}
					}
				} else {
					if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 4) {
						if (Wave_Stage == 1) {
							StartCoroutine ("Wave_1_Corotine");
						} else {
							// For level 1 and levels 3 to 30, the target equals the number of
							// enemies First_Time_Call schedules for one spawn set. For level 4
							// that is 10 + 8 + 6 = 24.
							if (Kill == 24) {
								if (Wave_Stage == 2) {
									StartCoroutine ("Wave_2_Corotine");
								} else { 
									if (Wave_Stage == 3) {
										StartCoroutine ("Wave_3_Corotine");
									} else { 
										StartCoroutine ("LevelComplate_Corotine");
									} 
								}
							}
						}
					} else {
						if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 5) {
							if (Wave_Stage == 1) {
								StartCoroutine ("Wave_1_Corotine");
							} else {
								// Level 5 schedules 10 + 8 + 8 + 2 = 28 enemies, which matches
								// this target.
								if (Kill == 28) {
									if (Wave_Stage == 2) {
										StartCoroutine ("Wave_2_Corotine");
									} else { 
										if (Wave_Stage == 3) {
											StartCoroutine ("Wave_3_Corotine");
										} else { 
											StartCoroutine ("LevelComplate_Corotine");
										} 
									}
								}
							}
						} else {
							if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 6) {
								if (Wave_Stage == 1) {
									StartCoroutine ("Wave_1_Corotine");
								} else {
									if (Kill == 28) {
										if (Wave_Stage == 2) {
											StartCoroutine ("Wave_2_Corotine");
										} else { 
											if (Wave_Stage == 3) {
												StartCoroutine ("Wave_3_Corotine");
											} else { 
												StartCoroutine ("LevelComplate_Corotine");
											} 
										}
									}
								}
							} else {
								if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 7) {
									if (Wave_Stage == 1) {
										StartCoroutine ("Wave_1_Corotine");
									} else {
										if (Kill == 28) {
											if (Wave_Stage == 2) {
												StartCoroutine ("Wave_2_Corotine");
											} else { 
												if (Wave_Stage == 3) {
													StartCoroutine ("Wave_3_Corotine");
												} else { 
													
													StartCoroutine ("LevelComplate_Corotine");
												} 
											}
										}
									}
								} else {
									if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 8) {
										if (Wave_Stage == 1) {
											StartCoroutine ("Wave_1_Corotine");
										} else {
											if (Kill == 28) {
												if (Wave_Stage == 2) {
													StartCoroutine ("Wave_2_Corotine");
												} else { 
													if (Wave_Stage == 3) {
														StartCoroutine ("Wave_3_Corotine");
													} else { 
														
														StartCoroutine ("LevelComplate_Corotine");
													} 
												}
											}
										}
									} else {
										if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 9) {
											if (Wave_Stage == 1) {
												StartCoroutine ("Wave_1_Corotine");
											} else {
												// Level 9 schedules 7 × 4 small and medium enemies
												// plus 2 big ones, which makes 30.
												if (Kill == 30) {
													if (Wave_Stage == 2) {
														StartCoroutine ("Wave_2_Corotine");
													} else { 
														if (Wave_Stage == 3) {
															StartCoroutine ("Wave_3_Corotine");
														} else { 
															
															StartCoroutine ("LevelComplate_Corotine");
														} 
													}
												}
											}
										} else {
											if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 10) {
												if (Wave_Stage == 1) {
													StartCoroutine ("Wave_1_Corotine");
												} else {
													if (Kill == 28) {
														if (Wave_Stage == 2) {
															StartCoroutine ("Wave_2_Corotine");
														} else { 
															if (Wave_Stage == 3) {
																StartCoroutine ("Wave_3_Corotine");
															} else { 
																
																StartCoroutine ("LevelComplate_Corotine");
															} 
														}
													}
												}
											} else {
												if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 11) {
													if (Wave_Stage == 1) {
														StartCoroutine ("Wave_1_Corotine");
													} else {
														if (Kill == 30) {
															if (Wave_Stage == 2) {
																StartCoroutine ("Wave_2_Corotine");
															} else { 
																if (Wave_Stage == 3) {
																	StartCoroutine ("Wave_3_Corotine");
																} else { 
																	
																	StartCoroutine ("LevelComplate_Corotine");
																} 
															}
														}
													}
												} else {
													if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 12) {
														if (Wave_Stage == 1) {
															StartCoroutine ("Wave_1_Corotine");
														} else {
															// Level 12 schedules 5 × 5 enemies plus 2 hulks,
															// which makes 27.
															if (Kill == 27) {
																if (Wave_Stage == 2) {
																	StartCoroutine ("Wave_2_Corotine");
																} else { 
																	if (Wave_Stage == 3) {
																		StartCoroutine ("Wave_3_Corotine");
																	} else { 
																		
																		StartCoroutine ("LevelComplate_Corotine");
																	} 
																}
															}
														}
													} else {														
														if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 13) {
															if (Wave_Stage == 1) {
																StartCoroutine ("Wave_1_Corotine");
															} else {
																if (Kill == 27) {
																	if (Wave_Stage == 2) {
																		StartCoroutine ("Wave_2_Corotine");
																	} else { 
																		if (Wave_Stage == 3) {
																			StartCoroutine ("Wave_3_Corotine");
																		} else { 
																			
																			StartCoroutine ("LevelComplate_Corotine");
																		} 
																	}
																}
															}
														} else {
															// Levels 14 and 15 share one branch here and in
															// First_Time_Call. Their set is 4 + 4 + 4 + 6 + 6 +
															// 4 = 28.
															if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 14 || PlayerPrefs.GetInt ("GRAND_LEVEL") == 15) {
																if (Wave_Stage == 1) {
																	StartCoroutine ("Wave_1_Corotine");
																} else {
																	if (Kill == 28) {
																		if (Wave_Stage == 2) {
																			StartCoroutine ("Wave_2_Corotine");
																		} else { 
																			if (Wave_Stage == 3) {
																				StartCoroutine ("Wave_3_Corotine");
																			} else { 
																				
																				StartCoroutine ("LevelComplate_Corotine");
																			} 
																		}
																	}
																}
															} else {
																// Levels 16 and 17 schedule 3 + 3 + 4 + 4 + 6 + 6 +
																// 2 = 28.
																if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 16 || PlayerPrefs.GetInt ("GRAND_LEVEL") == 17) {
																	if (Wave_Stage == 1) {
																		StartCoroutine ("Wave_1_Corotine");
																	} else {
																		if (Kill == 28) {
																			if (Wave_Stage == 2) {
																				StartCoroutine ("Wave_2_Corotine");
																			} else { 
																				if (Wave_Stage == 3) {
																					StartCoroutine ("Wave_3_Corotine");
																				} else { 
																					
																					StartCoroutine ("LevelComplate_Corotine");
																				} 
																			}
																		}
																	}
																} else {
																	// Levels 18 and 19 schedule 3 + 3 + 3 + 3 + 6 + 6 +
																	// 4 + 2 = 30.
																	if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 18 || PlayerPrefs.GetInt ("GRAND_LEVEL") == 19) {
																		if (Wave_Stage == 1) {
																			StartCoroutine ("Wave_1_Corotine");
																		} else {
																			if (Kill == 30) {
																				if (Wave_Stage == 2) {
																					StartCoroutine ("Wave_2_Corotine");
																				} else { 
																					if (Wave_Stage == 3) {
																						StartCoroutine ("Wave_3_Corotine");
																					} else { 
																						
																						StartCoroutine ("LevelComplate_Corotine");
																					} 
																				}
																			}
																		}
																	} else {
																		if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 20) {
																			if (Wave_Stage == 1) {
																				StartCoroutine ("Wave_1_Corotine");
																			} else {
																				// Level 20 schedules 3 + 6 + 4 + 2 + 4 + 2 + 4 + 4 =
																				// 29, the only target of 29.
																				if (Kill == 29) {
																					if (Wave_Stage == 2) {
																						StartCoroutine ("Wave_2_Corotine");
																					} else { 
																						if (Wave_Stage == 3) {
																							StartCoroutine ("Wave_3_Corotine");
																						} else { 
																							
																							StartCoroutine ("LevelComplate_Corotine");
																						} 
																					}
																				}
																			}
																		} else {
																			if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 21) {
																				if (Wave_Stage == 1) {
																					StartCoroutine ("Wave_1_Corotine");
																				} else {
																					if (Kill == 30) {
																						if (Wave_Stage == 2) {
																							StartCoroutine ("Wave_2_Corotine");
																						} else { 
																							if (Wave_Stage == 3) {
																								StartCoroutine ("Wave_3_Corotine");
																							} else { 
																								
																								StartCoroutine ("LevelComplate_Corotine");
																							} 
																						}
																					}
																				}
																			} else {
																				if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 22) {
																					if (Wave_Stage == 1) {
																						StartCoroutine ("Wave_1_Corotine");
																					} else {
																						if (Kill == 30) {
																							if (Wave_Stage == 2) {
																								StartCoroutine ("Wave_2_Corotine");
																							} else { 
																								if (Wave_Stage == 3) {
																									StartCoroutine ("Wave_3_Corotine");
																								} else { 
																									
																									StartCoroutine ("LevelComplate_Corotine");
																								} 
																							}
																						}
																					}
																				} else {
																					if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 23) {
																						if (Wave_Stage == 1) {
																							StartCoroutine ("Wave_1_Corotine");
																						} else {
																							if (Kill == 30) {
																								if (Wave_Stage == 2) {
																									StartCoroutine ("Wave_2_Corotine");
																								} else { 
																									if (Wave_Stage == 3) {
																										StartCoroutine ("Wave_3_Corotine");
																									} else { 
																										
																										StartCoroutine ("LevelComplate_Corotine");
																									} 
																								}
																							}
																						}
																					} else {
																						if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 24) {
																							if (Wave_Stage == 1) {
																								StartCoroutine ("Wave_1_Corotine");
																							} else {
																								// Level 24 schedules 15 mediums plus 3 running
																								// hulks, which makes 18 and explains its low target.
																								if (Kill == 18) {
																									if (Wave_Stage == 2) {
																										StartCoroutine ("Wave_2_Corotine");
																									} else { 
																										if (Wave_Stage == 3) {
																											StartCoroutine ("Wave_3_Corotine");
																										} else { 
																											
																											StartCoroutine ("LevelComplate_Corotine");
																										} 
																									}
																								}
																							}
																						} else {
																							if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 25) {
																								if (Wave_Stage == 1) {
																									StartCoroutine ("Wave_1_Corotine");
																								} else {
																									if (Kill == 30) {
																										if (Wave_Stage == 2) {
																											StartCoroutine ("Wave_2_Corotine");
																										} else { 
																											if (Wave_Stage == 3) {
																												StartCoroutine ("Wave_3_Corotine");
																											} else { 
																												
																												StartCoroutine ("LevelComplate_Corotine");
																											} 
																										}
																									}
																								}
																							} else {
																								if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 26) {
																									if (Wave_Stage == 1) {
																										StartCoroutine ("Wave_1_Corotine");
																									} else {
																										if (Kill == 30) {
																											if (Wave_Stage == 2) {
																												StartCoroutine ("Wave_2_Corotine");
																											} else { 
																												if (Wave_Stage == 3) {
																													StartCoroutine ("Wave_3_Corotine");
																												} else { 
																													
																													StartCoroutine ("LevelComplate_Corotine");
																												} 
																											}
																										}
																									}
																								} else {
																									if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 27) {
																										if (Wave_Stage == 1) {
																											StartCoroutine ("Wave_1_Corotine");
																										} else {
																											if (Kill == 30) {
																												if (Wave_Stage == 2) {
																													StartCoroutine ("Wave_2_Corotine");
																												} else { 
																													if (Wave_Stage == 3) {
																														StartCoroutine ("Wave_3_Corotine");
																													} else { 
																														
																														StartCoroutine ("LevelComplate_Corotine");
																													} 
																												}
																											}
																										}
																									} else {
																										if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 28) {
																											if (Wave_Stage == 1) {
																												StartCoroutine ("Wave_1_Corotine");
																											} else {
																												if (Kill == 30) {
																													if (Wave_Stage == 2) {
																														StartCoroutine ("Wave_2_Corotine");
																													} else { 
																														if (Wave_Stage == 3) {
																															StartCoroutine ("Wave_3_Corotine");
																														} else { 
																															
																															StartCoroutine ("LevelComplate_Corotine");
																														} 
																													}
																												}
																											}
																										} else {
																											if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 29) {
																												if (Wave_Stage == 1) {
																													StartCoroutine ("Wave_1_Corotine");
																												} else {
																													if (Kill == 30) {
																														if (Wave_Stage == 2) {
																															StartCoroutine ("Wave_2_Corotine");
																														} else { 
																															if (Wave_Stage == 3) {
																																StartCoroutine ("Wave_3_Corotine");
																															} else { 
																																
																																StartCoroutine ("LevelComplate_Corotine");
																															} 
																														}
																													}
																												}
																											} else {
																												// Levels 25 to 30 each schedule two spawners of 15
																												// enemies, which makes 30.
																												if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 30) {
																													if (Wave_Stage == 1) {
																														StartCoroutine ("Wave_1_Corotine");
																													} else {
																														if (Kill == 30) {
																															if (Wave_Stage == 2) {
																																StartCoroutine ("Wave_2_Corotine");
																															} else { 
																																if (Wave_Stage == 3) {
																																	StartCoroutine ("Wave_3_Corotine");
																																} else { 
																																	
																																	StartCoroutine ("LevelComplate_Corotine");
																																} 
																															}
																														}
																													}	
																												}		
																											}	
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Shows the wave-1 screen by hiding the "Scope" image and showing "Tranfarant_Image" and the
	/// "BT_Wave_1_Complet" image. The zero-second wait still defers this switch past the current
	/// call. Time is not frozen, so the spawners started just before keep placing enemies while the
	/// screen is up.
	/// </summary>
	IEnumerator Wave_1_Corotine () {
		yield return new WaitForSeconds (0f);		
		GameObject Scope = GameObject.Find ("Scope");
		Scope.GetComponent<RawImage> ().enabled = false;
		GameObject TransparentImage = GameObject.Find ("Tranfarant_Image");
		TransparentImage.GetComponent<RawImage> ().enabled = true;
		GameObject WaveButton = GameObject.Find ("BT_Wave_1_Complet");
		WaveButton.GetComponent<RawImage> ().enabled = true;
	}

	/// <summary>
	/// Destroys every "ENEMY" object at once, then waits 2 s of scaled time before showing the
	/// wave-2 screen. A pause during that gap delays the screen as well.
	/// </summary>
	IEnumerator Wave_2_Corotine () {
		GameObject[] enemies = GameObject.FindGameObjectsWithTag ("ENEMY");
		foreach (GameObject enemy in enemies) {
			Destroy (enemy);
		}
		yield return new WaitForSeconds (2f);		
		GameObject Scope = GameObject.Find ("Scope");
		Scope.GetComponent<RawImage> ().enabled = false;
		GameObject TransparentImage = GameObject.Find ("Tranfarant_Image");
		TransparentImage.GetComponent<RawImage> ().enabled = true;
		GameObject WaveButton = GameObject.Find ("BT_Wave_2_Complet");
		WaveButton.GetComponent<RawImage> ().enabled = true;
	}

	/// <summary>
	/// Same clear-out and 2 s delay as Wave_2_Corotine, but it shows the "BT_Wave_3_Complet" image
	/// instead.
	/// </summary>
	IEnumerator Wave_3_Corotine () {
		GameObject[] enemies = GameObject.FindGameObjectsWithTag ("ENEMY");
		foreach (GameObject enemy in enemies) {
			Destroy (enemy);
		}
		yield return new WaitForSeconds (2f);		
		GameObject Scope = GameObject.Find ("Scope");
		Scope.GetComponent<RawImage> ().enabled = false;
		GameObject TransparentImage = GameObject.Find ("Tranfarant_Image");
		TransparentImage.GetComponent<RawImage> ().enabled = true;
		GameObject WaveButton = GameObject.Find ("BT_Wave_3_Complet");
		WaveButton.GetComponent<RawImage> ().enabled = true;
	}

	public void Wave_1_Complet_Click(){
		// Moves to stage 2 and restores the aiming view. This button does not call Start, so Kill
		// keeps counting from the level's start and the first spawn set keeps running. As a
		// result, the wave-2 screen marks the end of that first set.
		Wave_Stage = 2;
		GameObject Scope = GameObject.Find ("Scope");
		Scope.GetComponent<RawImage> ().enabled = true;
		GameObject TransparentImage = GameObject.Find ("Tranfarant_Image");
		TransparentImage.GetComponent<RawImage> ().enabled = false;
		GameObject WaveButton = GameObject.Find ("BT_Wave_1_Complet");
		WaveButton.GetComponent<RawImage> ().enabled = false;
	}

	public void Wave_2_Complet_Click(){
		// Wave_Stage must be set before Start, because Start calls Check, which reads Wave_Stage.
		// Start also restarts the spawners and resets Kill for the next wave.
		Wave_Stage = 3;
		Start ();
		// This view restore runs after Start's call to Check. With Kill just reset to 0 and every
		// target above 0, that Check starts no coroutine, so nothing hides the view again.
		GameObject Scope = GameObject.Find ("Scope");
		Scope.GetComponent<RawImage> ().enabled = true;
		GameObject TransparentImage = GameObject.Find ("Tranfarant_Image");
		TransparentImage.GetComponent<RawImage> ().enabled = false;	
		GameObject WaveButton = GameObject.Find ("BT_Wave_2_Complet");
		WaveButton.GetComponent<RawImage> ().enabled = false;
	}

	public void Wave_3_Complet_Click(){
		// Stage 0 is none of 1, 2 or 3. After Start resets Kill and restarts the spawners for the
		// last set, the next Check at the kill target goes to LevelComplate_Corotine.
		Wave_Stage = 0;
		Start ();
		GameObject Scope = GameObject.Find ("Scope");
		Scope.GetComponent<RawImage> ().enabled = true;
		GameObject TransparentImage = GameObject.Find ("Tranfarant_Image");
		TransparentImage.GetComponent<RawImage> ().enabled = false;	
		GameObject WaveButton = GameObject.Find ("BT_Wave_3_Complet");
		WaveButton.GetComponent<RawImage> ().enabled = false;
	}

	/// <summary>
	/// Clears the field, waits 1 s of scaled time, then shows the kill count and rates the level by
	/// remaining health before handing over to LevelComplet.
	/// </summary>
	IEnumerator LevelComplate_Corotine () {
		GameObject[] enemies = GameObject.FindGameObjectsWithTag ("ENEMY");
		foreach (GameObject enemy in enemies) {
			Destroy (enemy);
		}
		yield return new WaitForSeconds (1f);	

		// Kill was reset by the last Start, so this shows the kills from the final spawn set, not
		// from the whole level.
		Level_Complet_Kill_Text.text = this.Kill.ToString ();	
		int Level = PlayerPrefs.GetInt ("GRAND_LEVEL");
		// Strict thresholds: a fill above 0.8 gives 3 stars, above 0.5 gives 2, above 0.3 gives 1,
		// and anything else gives 0. For example, 0.6 gives 2, and exactly 0.8 also gives 2. The
		// result is written under "Star_" followed by the level number and replaces any earlier
		// rating for that level.
		if (this.Player_Blood_Image.fillAmount > (0.8f)) {
			Debug.Log (3);
			PlayerPrefs.SetInt ("Star_" + Level + "", 3);
			this.Level_Complet_Star.texture = StarTexture [3];
		} else {
			if (this.Player_Blood_Image.fillAmount > (0.5f)) {
				Debug.Log (2);
				PlayerPrefs.SetInt ("Star_" + Level + "", 2);
				this.Level_Complet_Star.texture = StarTexture [2];
			}else{
				if (this.Player_Blood_Image.fillAmount > (0.3f)) {
					Debug.Log (1);
					PlayerPrefs.SetInt ("Star_" + Level + "", 1);
					this.Level_Complet_Star.texture = StarTexture [1];
				}else{
					Debug.Log (0);
					PlayerPrefs.SetInt ("Star_" + Level + "", 0);
					this.Level_Complet_Star.texture = StarTexture [0];
				}
			}
		}

		// LevelComplet raises "GRAND_LEVEL", so it has to run after the star key has been written
		// with the current level number. Calling it earlier would store the rating under the next
		// level.
		this.LevelComplet ();
	}

	public void LevelComplet() {
		// Needs an "Ads" object with a GoogleMobileAdsDemoScript component, because the lookup is
		// used directly. The method then mutes audio and shows the level-complete canvas before
		// updating progress.
		GameObject Ads = GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript ads = Ads.GetComponent<GoogleMobileAdsDemoScript>();
		ads.ShowIntersialGoogle ();
		AudioListener.volume = 0;
		this.Level_Complet_Alert.enabled = true;
		int Level = PlayerPrefs.GetInt ("GRAND_LEVEL");
		// Level 30 is the last level: its number is not raised and time is not frozen. For any
		// other level, "GRAND_LEVEL" becomes the next level, and the unlock count goes up by one
		// when the next level is beyond it. For example, finishing level 7 with an unlock count of
		// 7 stores level 8 and unlock 8, while an unlock count of 12 is left unchanged.
		if (Level != 30) {
			PlayerPrefs.SetInt ("GRAND_LEVEL", Level + 1);
			int Map1 = PlayerPrefs.GetInt ("Map_1_Level_UnLock");
			if (Level + 1 > Map1) {
				PlayerPrefs.SetInt ("Map_1_Level_UnLock", Map1 + 1);
			}
			// Time freezes only inside this branch, which stops the spawners behind the canvas.
			// BT_Next_Level_Click sets the time scale back to 1.
			Time.timeScale = 0f;
		}
	}

	/// <summary>
	/// Time must be restored before Start so the new spawn waits run. Wave_Stage = 1 makes Check
	/// show the wave-1 screen, and the health reset gives full health for the star rating.
	/// "GRAND_LEVEL" was already raised by LevelComplet, so Start sets up the next level.
	/// </summary>
	public void BT_Next_Level_Click(){		
		Time.timeScale=1f;
		Wave_Stage = 1;
		Player_Blood_Image.fillAmount = 1f;
		Start ();
	}

	public void First_Time_Call(){	//First TIme Call
		// Chooses the spawn set for "GRAND_LEVEL" and starts it. For each enemy type, the delay
		// and count are written before StartCoroutine because the coroutine runs up to its first
		// wait inside that call and reads both values there. A spawner started with a count of 0
		// would end immediately. Levels outside 1 to 30, including a missing key that reads as 0,
		// start no spawner.
		if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 1) {
			// Level 1 places 20 small men 4 s apart. The first appears at once and the last 19 × 4
			// = 76 s later.
			this.Small_Zombi_Man_DelayTime = 4f;
			Small_Zombi_Man_Span = 20;
			StartCoroutine ("Small_Zombi_Man_Corotine");
		} else {
			if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 2) {
				this.Small_Zombi_Man_DelayTime = 4f;
				Small_Zombi_Man_Span = 16;
				StartCoroutine ("Small_Zombi_Man_Corotine");

				// Each enemy type runs as its own coroutine with its own cursor, so the types
				// spawn in parallel. On the first run of a session, level 2's girls begin at box 2
				// while the men begin at box 1.
				Small_Zombi_Girl_1_DelayTime = 6f;
				Small_Zombi_Girl_1_Span = 5;
				StartCoroutine ("Small_Zombi_Girl_1_Corotine");

			} else {
				if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 3) {
					this.Small_Zombi_Man_DelayTime = 4f;
					Small_Zombi_Man_Span = 12;
					StartCoroutine ("Small_Zombi_Man_Corotine");

					Small_Zombi_Girl_1_DelayTime = 6f;
					Small_Zombi_Girl_1_Span = 6;
					StartCoroutine ("Small_Zombi_Girl_1_Corotine");

					Small_Zombi_Girl_2_DelayTime = 8f;
					Small_Zombi_Girl_2_Span = 2;
					StartCoroutine ("Small_Zombi_Girl_2_Corotine");
				} else {
					if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 4) {
						this.Small_Zombi_Man_DelayTime = 4f;
						Small_Zombi_Man_Span = 10;
						StartCoroutine ("Small_Zombi_Man_Corotine");

						Small_Zombi_Girl_1_DelayTime = 6f;
						Small_Zombi_Girl_1_Span = 8;
						StartCoroutine ("Small_Zombi_Girl_1_Corotine");

						Small_Zombi_Girl_2_DelayTime = 8f;
						Small_Zombi_Girl_2_Span = 6;
						StartCoroutine ("Small_Zombi_Girl_2_Corotine");
					} else {
						if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 5) {
							this.Small_Zombi_Man_DelayTime = 4f;
							Small_Zombi_Man_Span = 10;
							StartCoroutine ("Small_Zombi_Man_Corotine");

							Small_Zombi_Girl_1_DelayTime = 8f;
							Small_Zombi_Girl_1_Span = 8;
							StartCoroutine ("Small_Zombi_Girl_1_Corotine");

							Small_Zombi_Girl_2_DelayTime = 10f;
							Small_Zombi_Girl_2_Span = 8;
							StartCoroutine ("Small_Zombi_Girl_2_Corotine");

							// Level 5 adds the medium spawner. Bigger types get longer gaps, here
							// 12 s against 4 s for the small men.
							Medium_Zombi_Man_DelayTime = 12f;
							Medium_Zombi_Man_Span = 2;
							StartCoroutine ("Medium_Zombi_Man_Corotine");
						} else {
							if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 6) {
								this.Small_Zombi_Man_DelayTime = 4f;
								Small_Zombi_Man_Span = 8;
								StartCoroutine ("Small_Zombi_Man_Corotine");

								Small_Zombi_Girl_1_DelayTime = 8f;
								Small_Zombi_Girl_1_Span = 8;
								StartCoroutine ("Small_Zombi_Girl_1_Corotine");

								Small_Zombi_Girl_2_DelayTime = 10f;
								Small_Zombi_Girl_2_Span = 8;
								StartCoroutine ("Small_Zombi_Girl_2_Corotine");

								Medium_Zombi_Man_DelayTime = 12f;
								Medium_Zombi_Man_Span = 4;
								StartCoroutine ("Medium_Zombi_Man_Corotine");
							} else {
								if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 7) {
									this.Small_Zombi_Man_DelayTime = 4f;
									Small_Zombi_Man_Span = 8;
									StartCoroutine ("Small_Zombi_Man_Corotine");

									Small_Zombi_Girl_1_DelayTime = 8f;
									Small_Zombi_Girl_1_Span = 8;
									StartCoroutine ("Small_Zombi_Girl_1_Corotine");

									Small_Zombi_Girl_2_DelayTime = 10f;
									Small_Zombi_Girl_2_Span = 8;
									StartCoroutine ("Small_Zombi_Girl_2_Corotine");

									Medium_Zombi_Man_DelayTime = 12f;
									Medium_Zombi_Man_Span = 4;
									StartCoroutine ("Medium_Zombi_Man_Corotine");
								} else {
									if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 8) {
										this.Small_Zombi_Man_DelayTime = 4f;
										Small_Zombi_Man_Span = 7;
										StartCoroutine ("Small_Zombi_Man_Corotine");

										Small_Zombi_Girl_1_DelayTime = 8f;
										Small_Zombi_Girl_1_Span = 7;
										StartCoroutine ("Small_Zombi_Girl_1_Corotine");

										Small_Zombi_Girl_2_DelayTime = 10f;
										Small_Zombi_Girl_2_Span = 7;
										StartCoroutine ("Small_Zombi_Girl_2_Corotine");

										Medium_Zombi_Man_DelayTime = 12f;
										Medium_Zombi_Man_Span = 7;
										StartCoroutine ("Medium_Zombi_Man_Corotine");
									} else {
										if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 9) {
											this.Small_Zombi_Man_DelayTime = 6f;
											Small_Zombi_Man_Span = 7;
											StartCoroutine ("Small_Zombi_Man_Corotine");

											Small_Zombi_Girl_1_DelayTime = 8f;
											Small_Zombi_Girl_1_Span = 7;
											StartCoroutine ("Small_Zombi_Girl_1_Corotine");

											Small_Zombi_Girl_2_DelayTime = 10f;
											Small_Zombi_Girl_2_Span = 7;
											StartCoroutine ("Small_Zombi_Girl_2_Corotine");

											Medium_Zombi_Man_DelayTime = 12f;
											Medium_Zombi_Man_Span = 7;
											StartCoroutine ("Medium_Zombi_Man_Corotine");

											// Level 9 adds Big_Zombi: 2 spawns, 15 s apart.
											Big_Zombi_DelayTime = 15f;
											Big_Zombi_Span = 2;
											StartCoroutine ("Big_Zombi");
										} else {
											if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 10) {
												this.Small_Zombi_Man_DelayTime = 7f;
												Small_Zombi_Man_Span = 6;
												StartCoroutine ("Small_Zombi_Man_Corotine");

												Small_Zombi_Girl_1_DelayTime = 9f;
												Small_Zombi_Girl_1_Span = 6;
												StartCoroutine ("Small_Zombi_Girl_1_Corotine");

												Small_Zombi_Girl_2_DelayTime = 11f;
												Small_Zombi_Girl_2_Span = 6;
												StartCoroutine ("Small_Zombi_Girl_2_Corotine");

												Medium_Zombi_Man_DelayTime = 13f;
												Medium_Zombi_Man_Span = 6;
												StartCoroutine ("Medium_Zombi_Man_Corotine");

												Big_Zombi_DelayTime = 18f;
												Big_Zombi_Span = 4;
												StartCoroutine ("Big_Zombi");
											} else {
												if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 11) {
													this.Small_Zombi_Man_DelayTime = 6f;
													Small_Zombi_Man_Span = 6;
													StartCoroutine ("Small_Zombi_Man_Corotine");

													Small_Zombi_Girl_1_DelayTime = 8f;
													Small_Zombi_Girl_1_Span = 6;
													StartCoroutine ("Small_Zombi_Girl_1_Corotine");

													Small_Zombi_Girl_2_DelayTime = 10f;
													Small_Zombi_Girl_2_Span = 6;
													StartCoroutine ("Small_Zombi_Girl_2_Corotine");

													Medium_Zombi_Man_DelayTime = 12f;
													Medium_Zombi_Man_Span = 6;
													StartCoroutine ("Medium_Zombi_Man_Corotine");

													Big_Zombi_DelayTime = 15f;
													Big_Zombi_Span = 6;
													StartCoroutine ("Big_Zombi");
												} else {
													if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 12) {
														this.Small_Zombi_Man_DelayTime = 6f;
														Small_Zombi_Man_Span = 5;
														StartCoroutine ("Small_Zombi_Man_Corotine");

														Small_Zombi_Girl_1_DelayTime = 8f;
														Small_Zombi_Girl_1_Span = 5;
														StartCoroutine ("Small_Zombi_Girl_1_Corotine");

														Small_Zombi_Girl_2_DelayTime = 10f;
														Small_Zombi_Girl_2_Span = 5;
														StartCoroutine ("Small_Zombi_Girl_2_Corotine");

														Medium_Zombi_Man_DelayTime = 12f;
														Medium_Zombi_Man_Span = 5;
														StartCoroutine ("Medium_Zombi_Man_Corotine");

														Big_Zombi_DelayTime = 15f;
														Big_Zombi_Span = 5;
														StartCoroutine ("Big_Zombi");

														// Level 12 adds Hulk_Zombi: 2 spawns, 18 s apart.
														Hulk_Zombi_DelayTime = 18f;
														Hulk_Zombi_Span = 2;
														StartCoroutine ("Hulk_Zombi");
													} else {
														if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 13) {
															this.Small_Zombi_Man_DelayTime = 6f;
															Small_Zombi_Man_Span = 5;
															StartCoroutine ("Small_Zombi_Man_Corotine");

															Small_Zombi_Girl_1_DelayTime = 10f;
															Small_Zombi_Girl_1_Span = 5;
															StartCoroutine ("Small_Zombi_Girl_1_Corotine");

															Small_Zombi_Girl_2_DelayTime = 15f;
															Small_Zombi_Girl_2_Span = 5;
															StartCoroutine ("Small_Zombi_Girl_2_Corotine");

															Medium_Zombi_Man_DelayTime = 15f;
															Medium_Zombi_Man_Span = 5;
															StartCoroutine ("Medium_Zombi_Man_Corotine");

															Big_Zombi_DelayTime = 20f;
															Big_Zombi_Span = 5;
															StartCoroutine ("Big_Zombi");

															Hulk_Zombi_DelayTime = 20f;
															Hulk_Zombi_Span = 2;
															StartCoroutine ("Hulk_Zombi");
														} else {
															// Levels 14 and 15 get identical spawn sets, and so
															// do 16 and 17, 18 and 19, and 21 and 22. Only the
															// level number differs, which changes the star key
															// and the unlock step.
															if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 14 || PlayerPrefs.GetInt ("GRAND_LEVEL") == 15) {
																this.Small_Zombi_Man_DelayTime = 6f;
																Small_Zombi_Man_Span = 4;
																StartCoroutine ("Small_Zombi_Man_Corotine");

																Small_Zombi_Girl_1_DelayTime = 8f;
																Small_Zombi_Girl_1_Span = 4;
																StartCoroutine ("Small_Zombi_Girl_1_Corotine");

																Small_Zombi_Girl_2_DelayTime = 10f;
																Small_Zombi_Girl_2_Span = 4;
																StartCoroutine ("Small_Zombi_Girl_2_Corotine");

																Medium_Zombi_Man_DelayTime = 12f;
																Medium_Zombi_Man_Span = 6;
																StartCoroutine ("Medium_Zombi_Man_Corotine");

																Big_Zombi_DelayTime = 15f;
																Big_Zombi_Span = 6;
																StartCoroutine ("Big_Zombi");

																Hulk_Zombi_DelayTime = 20f;
																Hulk_Zombi_Span = 4;
																StartCoroutine ("Hulk_Zombi");
															} else {
																if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 16 || PlayerPrefs.GetInt ("GRAND_LEVEL") == 17) {
																	this.Small_Zombi_Man_DelayTime = 6f;
																	Small_Zombi_Man_Span = 3;
																	StartCoroutine ("Small_Zombi_Man_Corotine");

																	Small_Zombi_Girl_1_DelayTime = 8f;
																	Small_Zombi_Girl_1_Span = 3;
																	StartCoroutine ("Small_Zombi_Girl_1_Corotine");

																	Small_Zombi_Girl_2_DelayTime = 10f;
																	Small_Zombi_Girl_2_Span = 4;
																	StartCoroutine ("Small_Zombi_Girl_2_Corotine");

																	Medium_Zombi_Man_DelayTime = 12f;
																	Medium_Zombi_Man_Span = 4;
																	StartCoroutine ("Medium_Zombi_Man_Corotine");

																	Big_Zombi_DelayTime = 15f;
																	Big_Zombi_Span = 6;
																	StartCoroutine ("Big_Zombi");

																	Hulk_Zombi_DelayTime = 20f;
																	Hulk_Zombi_Span = 6;
																	StartCoroutine ("Hulk_Zombi");

																	// Flying enemies first appear at levels 16 and 17.
																	// Their spawner uses its own three boxes at height
																	// -1 instead of the nine ground boxes.
																	Flying_Zombi_1_DelayTime = 15f;
																	Flying_Zombi_Span_1 = 2;
																	StartCoroutine ("Flying_Zombi_1_Corotine");
																} else {
																	if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 18 || PlayerPrefs.GetInt ("GRAND_LEVEL") == 19) {
																		this.Small_Zombi_Man_DelayTime = 6f;
																		Small_Zombi_Man_Span = 3;
																		StartCoroutine ("Small_Zombi_Man_Corotine");

																		Small_Zombi_Girl_1_DelayTime = 8f;
																		Small_Zombi_Girl_1_Span = 3;
																		StartCoroutine ("Small_Zombi_Girl_1_Corotine");

																		Small_Zombi_Girl_2_DelayTime = 10f;
																		Small_Zombi_Girl_2_Span = 3;
																		StartCoroutine ("Small_Zombi_Girl_2_Corotine");

																		Medium_Zombi_Man_DelayTime = 12f;
																		Medium_Zombi_Man_Span = 3;
																		StartCoroutine ("Medium_Zombi_Man_Corotine");

																		Big_Zombi_DelayTime = 20f;
																		Big_Zombi_Span = 6;
																		StartCoroutine ("Big_Zombi");

																		Hulk_Zombi_DelayTime = 20f;
																		Hulk_Zombi_Span = 6;
																		StartCoroutine ("Hulk_Zombi");

																		Flying_Zombi_1_DelayTime = 15f;
																		Flying_Zombi_Span_1 = 4;
																		StartCoroutine ("Flying_Zombi_1_Corotine");

																		Flying_Zombi_2_DelayTime = 20f;
																		Flying_Zombi_Span_2 = 2;
																		StartCoroutine ("Flying_Zombi_2_Corotine");
																	} else {
																		// Level 20 drops the small-man and first-girl
																		// spawners and adds the running big and running hulk
																		// spawners.
																		if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 20) {																			
																			Small_Zombi_Girl_2_DelayTime = 6f;
																			Small_Zombi_Girl_2_Span = 3;
																			StartCoroutine ("Small_Zombi_Girl_2_Corotine");

																			Medium_Zombi_Man_DelayTime = 8f;
																			Medium_Zombi_Man_Span = 6;
																			StartCoroutine ("Medium_Zombi_Man_Corotine");

																			Big_Zombi_DelayTime = 15f;
																			Big_Zombi_Span = 4;
																			StartCoroutine ("Big_Zombi");

																			Big_Zombi_Runing_DelayTime = 20f;
																			Big_Zombi_Runing_Span = 2;
																			StartCoroutine ("Big_Zombi_Runing_Corotine");

																			Hulk_Zombi_DelayTime = 20f;
																			Hulk_Zombi_Span = 4;
																			StartCoroutine ("Hulk_Zombi");

																			Hulk_Zombi_Runing_DelayTime = 25f;
																			Hulk_Zombi_Runing_Span = 2;
																			StartCoroutine ("Hulk_Zombi_Runing_Corotine");

																			Flying_Zombi_1_DelayTime = 15f;
																			Flying_Zombi_Span_1 = 4;
																			StartCoroutine ("Flying_Zombi_1_Corotine");

																			Flying_Zombi_2_DelayTime = 20f;
																			Flying_Zombi_Span_2 = 4;
																			StartCoroutine ("Flying_Zombi_2_Corotine");
																		} else {																			
																			if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 21 || PlayerPrefs.GetInt ("GRAND_LEVEL") == 22) {																				
																				
																				Medium_Zombi_Man_DelayTime = 6f;
																				Medium_Zombi_Man_Span = 6;
																				StartCoroutine ("Medium_Zombi_Man_Corotine");

																				Big_Zombi_DelayTime = 15f;
																				Big_Zombi_Span = 4;
																				StartCoroutine ("Big_Zombi");

																				Big_Zombi_Runing_DelayTime = 20f;
																				Big_Zombi_Runing_Span = 2;
																				StartCoroutine ("Big_Zombi_Runing_Corotine");

																				Hulk_Zombi_DelayTime = 15f;
																				Hulk_Zombi_Span = 4;
																				StartCoroutine ("Hulk_Zombi");

																				Hulk_Zombi_Runing_DelayTime = 20f;
																				Hulk_Zombi_Runing_Span = 2;
																				StartCoroutine ("Hulk_Zombi_Runing_Corotine");

																				Flying_Zombi_1_DelayTime = 15f;
																				Flying_Zombi_Span_1 = 6;
																				StartCoroutine ("Flying_Zombi_1_Corotine");

																				Flying_Zombi_2_DelayTime = 20f;
																				Flying_Zombi_Span_2 = 6;
																				StartCoroutine ("Flying_Zombi_2_Corotine");
																			} else {																				
																				if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 23) {																					
																																					
																					Big_Zombi_DelayTime = 15f;
																					Big_Zombi_Span = 4;
																					StartCoroutine ("Big_Zombi");

																					Big_Zombi_Runing_DelayTime = 20f;
																					Big_Zombi_Runing_Span = 3;
																					StartCoroutine ("Big_Zombi_Runing_Corotine");

																					Hulk_Zombi_DelayTime = 15f;
																					Hulk_Zombi_Span = 4;
																					StartCoroutine ("Hulk_Zombi");

																					Hulk_Zombi_Runing_DelayTime = 20f;
																					Hulk_Zombi_Runing_Span = 3;
																					StartCoroutine ("Hulk_Zombi_Runing_Corotine");

																					Flying_Zombi_1_DelayTime = 15f;
																					Flying_Zombi_Span_1 = 8;
																					StartCoroutine ("Flying_Zombi_1_Corotine");

																					Flying_Zombi_2_DelayTime = 20f;
																					Flying_Zombi_Span_2 = 8;
																					StartCoroutine ("Flying_Zombi_2_Corotine");
																				} else {																						
																					// Level 24 is the shortest set: 15 mediums every 5 s
																					// plus 3 running hulks every 20 s, 18 enemies in
																					// all.
																					if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 24) {																						
																						
																						Medium_Zombi_Man_DelayTime = 5f;
																						Medium_Zombi_Man_Span = 15;
																						StartCoroutine ("Medium_Zombi_Man_Corotine");

																						Hulk_Zombi_Runing_DelayTime = 20f;
																						Hulk_Zombi_Runing_Span = 3;
																						StartCoroutine ("Hulk_Zombi_Runing_Corotine");
																					} else {																							
																						if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 25) {																							
																							
																							// Level 25 runs only the two running types, 15 each.
																							// Their first spawns appear together and then drift
																							// apart because the gaps are 15 s and 20 s.
																							Big_Zombi_Runing_DelayTime = 15f;
																							Big_Zombi_Runing_Span = 15;
																							StartCoroutine ("Big_Zombi_Runing_Corotine");

																							Hulk_Zombi_Runing_DelayTime = 20f;
																							Hulk_Zombi_Runing_Span = 15;
																							StartCoroutine ("Hulk_Zombi_Runing_Corotine");
																						} else {																							
																							if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 26) {																								
																								
																								// Levels 26 to 30 all run the same set: only the two
																								// flying types, 15 each, placed 8 s and 10 s apart.
																								Flying_Zombi_1_DelayTime = 8f;
																								Flying_Zombi_Span_1 = 15;
																								StartCoroutine ("Flying_Zombi_1_Corotine");

																								Flying_Zombi_2_DelayTime = 10f;
																								Flying_Zombi_Span_2 = 15;
																								StartCoroutine ("Flying_Zombi_2_Corotine");
																							} else {
																								if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 27) {																									
																									
																									Flying_Zombi_1_DelayTime = 8f;
																									Flying_Zombi_Span_1 = 15;
																									StartCoroutine ("Flying_Zombi_1_Corotine");

																									Flying_Zombi_2_DelayTime = 10f;
																									Flying_Zombi_Span_2 = 15;
																									StartCoroutine ("Flying_Zombi_2_Corotine");
																								} else {																									
																									if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 28) {																										
																										
																										Flying_Zombi_1_DelayTime = 8f;
																										Flying_Zombi_Span_1 = 15;
																										StartCoroutine ("Flying_Zombi_1_Corotine");

																										Flying_Zombi_2_DelayTime = 10f;
																										Flying_Zombi_Span_2 = 15;
																										StartCoroutine ("Flying_Zombi_2_Corotine");
																									} else {																										
																										if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 29) {																											
																											
																											Flying_Zombi_1_DelayTime = 8f;
																											Flying_Zombi_Span_1 = 15;
																											StartCoroutine ("Flying_Zombi_1_Corotine");

																											Flying_Zombi_2_DelayTime = 10f;
																											Flying_Zombi_Span_2 = 15;
																											StartCoroutine ("Flying_Zombi_2_Corotine");
																											
																										} else {																										
																											if (PlayerPrefs.GetInt ("GRAND_LEVEL") == 30) {																												
																												
																												Flying_Zombi_1_DelayTime = 8f;
																												Flying_Zombi_Span_1 = 15;
																												StartCoroutine ("Flying_Zombi_1_Corotine");

																												Flying_Zombi_2_DelayTime = 10f;
																												Flying_Zombi_Span_2 = 15;
																												StartCoroutine ("Flying_Zombi_2_Corotine");
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}	
																}	
															}		
														}	
													}	
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Places Small_Zombi_Man as many times as the span says. Each pass advances R1, places one
	/// enemy at height -17.45 in the box for that value with x and z drawn by Random.Range from the
	/// box's pair, then waits. Example: level 1's 20 spawns take R1 through 1 to 9 twice and then 1
	/// and 2, so the next set starts at box 3.
	/// </summary>
	IEnumerator Small_Zombi_Man_Corotine () {
		for (int i = 0; i < Small_Zombi_Man_Span; i++) {
			R1 = R1 + 1;
			// The wrap sends any value above 9 back to 1, so only 1 to 9 reach the box tests and
			// each pass places exactly one enemy.
			if (R1 > 9) {
				R1 = 1;
			}

			if (R1 == 1) {
				Instantiate (Small_Zombi_Man, new Vector3 (UnityEngine.Random.Range (-25.5f, -32.4f), -17.45f, UnityEngine.Random.Range (-46.0f, -48.5f)), Quaternion.identity);
			} else {
				if (R1 == 2) {
					Instantiate (Small_Zombi_Man, new Vector3 (UnityEngine.Random.Range (-20.0f, -16.0f), -17.45f, UnityEngine.Random.Range (-23.0f, -18.0f)), Quaternion.identity);
				} else {
					if (R1 == 3) {
						Instantiate (Small_Zombi_Man, new Vector3 (UnityEngine.Random.Range (14.0f, 26.0f), -17.45f, UnityEngine.Random.Range (-20.0f, -30.0f)), Quaternion.identity);
					} else {
						if (R1 == 4) {
							Instantiate (Small_Zombi_Man, new Vector3 (UnityEngine.Random.Range (29.5f, 32.0f), -17.45f, UnityEngine.Random.Range (-38.0f, -39.5f)), Quaternion.identity);
						} else {
							if (R1 == 5) {
								Instantiate (Small_Zombi_Man, new Vector3 (UnityEngine.Random.Range (-28.5f, -34.0f), -17.45f, UnityEngine.Random.Range (-38.0f, 40.5f)), Quaternion.identity);
							} else {
								if (R1 == 6) {
									Instantiate (Small_Zombi_Man, new Vector3 (UnityEngine.Random.Range (4.5f, 10.0f), -17.45f, UnityEngine.Random.Range (-10.0f, -19.0f)), Quaternion.identity);
								} else {
									if (R1 == 7) {
										Instantiate (Small_Zombi_Man, new Vector3 (UnityEngine.Random.Range (-28.0f, -35.0f), -17.45f, UnityEngine.Random.Range (-22.0f, -30.0f)), Quaternion.identity);
									} else {
										if (R1 == 8) {
											Instantiate (Small_Zombi_Man, new Vector3 (UnityEngine.Random.Range (-16.0f, -29.0f), -17.45f, UnityEngine.Random.Range (-17.5f, -23.0f)), Quaternion.identity);
										} else {
											if (R1 == 9) {
												Instantiate (Small_Zombi_Man, new Vector3 (UnityEngine.Random.Range (-13.0f, -16.8f), -17.45f, UnityEngine.Random.Range (-4.5f, -6.5f)), Quaternion.identity);
											}		
										}	
									}	
								}	
							}		
						}	
					}	
				}
			}

			// The wait comes after the spawn, so the first enemy appears as soon as the coroutine
			// starts. The spawns cover (span − 1) × delay seconds, followed by one final wait
			// before the loop ends.
			yield return new WaitForSeconds (Small_Zombi_Man_DelayTime);
		}
	}

	/// <summary>
	/// Same pattern as the small-man spawner, using the Small_Zombi_Girl_1 prefab and cursor R2
	/// with the same nine boxes. R2 starts at 1, so a session's first girl appears in box 2.
	/// </summary>
	IEnumerator Small_Zombi_Girl_1_Corotine () {
		for (int i = 0; i < Small_Zombi_Girl_1_Span; i++) {
			R2 = R2 + 1;
			if (R2 > 9) {
				R2 = 1;
			}

			if (R2 == 1) {
				Instantiate (Small_Zombi_Girl_1, new Vector3 (UnityEngine.Random.Range (-25.5f, -32.4f), -17.45f, UnityEngine.Random.Range (-46.0f, -48.5f)), Quaternion.identity);
			} else {
				if (R2 == 2) {
					Instantiate (Small_Zombi_Girl_1, new Vector3 (UnityEngine.Random.Range (-20.0f, -16.0f), -17.45f, UnityEngine.Random.Range (-23.0f, -18.0f)), Quaternion.identity);
				} else {
					if (R2 == 3) {
						Instantiate (Small_Zombi_Girl_1, new Vector3 (UnityEngine.Random.Range (14.0f, 26.0f), -17.45f, UnityEngine.Random.Range (-20.0f, -30.0f)), Quaternion.identity);
					} else {
						if (R2 == 4) {
							Instantiate (Small_Zombi_Girl_1, new Vector3 (UnityEngine.Random.Range (29.5f, 32.0f), -17.45f, UnityEngine.Random.Range (-38.0f, -39.5f)), Quaternion.identity);
						} else {
							if (R2 == 5) {
								Instantiate (Small_Zombi_Girl_1, new Vector3 (UnityEngine.Random.Range (-28.5f, -34.0f), -17.45f, UnityEngine.Random.Range (-38.0f, 40.5f)), Quaternion.identity);
							} else {
								if (R2 == 6) {
									Instantiate (Small_Zombi_Girl_1, new Vector3 (UnityEngine.Random.Range (4.5f, 10.0f), -17.45f, UnityEngine.Random.Range (-10.0f, -19.0f)), Quaternion.identity);
								} else {
									if (R2 == 7) {
										Instantiate (Small_Zombi_Girl_1, new Vector3 (UnityEngine.Random.Range (-28.0f, -35.0f), -17.45f, UnityEngine.Random.Range (-22.0f, -30.0f)), Quaternion.identity);
									} else {
										if (R2 == 8) {
											Instantiate (Small_Zombi_Girl_1, new Vector3 (UnityEngine.Random.Range (-16.0f, -29.0f), -17.45f, UnityEngine.Random.Range (-17.5f, -23.0f)), Quaternion.identity);
										} else {
											if (R2 == 9) {
												Instantiate (Small_Zombi_Girl_1, new Vector3 (UnityEngine.Random.Range (-13.0f, -16.8f), -17.45f, UnityEngine.Random.Range (-4.5f, -6.5f)), Quaternion.identity);
											}		
										}	
									}	
								}	
							}		
						}	
					}	
				}
			}

			yield return new WaitForSeconds (Small_Zombi_Girl_1_DelayTime);
		}
	}

	/// <summary>
	/// Same pattern, using Small_Zombi_Girl_2 and cursor R3. R3 starts at 2, so level 3's two
	/// spawns on a fresh session use boxes 3 and 4, 8 s apart.
	/// </summary>
	IEnumerator Small_Zombi_Girl_2_Corotine () {
		for (int i = 0; i < Small_Zombi_Girl_2_Span; i++) {
			R3 = R3 + 1;
			if (R3 > 9) {
				R3 = 1;
			}

			if (R3 == 1) {
				Instantiate (Small_Zombi_Girl_2, new Vector3 (UnityEngine.Random.Range (-25.5f, -32.4f), -17.45f, UnityEngine.Random.Range (-46.0f, -48.5f)), Quaternion.identity);
			} else {
				if (R3 == 2) {
					Instantiate (Small_Zombi_Girl_2, new Vector3 (UnityEngine.Random.Range (-20.0f, -16.0f), -17.45f, UnityEngine.Random.Range (-23.0f, -18.0f)), Quaternion.identity);
				} else {
					if (R3 == 3) {
						Instantiate (Small_Zombi_Girl_2, new Vector3 (UnityEngine.Random.Range (14.0f, 26.0f), -17.45f, UnityEngine.Random.Range (-20.0f, -30.0f)), Quaternion.identity);
					} else {
						if (R3 == 4) {
							Instantiate (Small_Zombi_Girl_2, new Vector3 (UnityEngine.Random.Range (29.5f, 32.0f), -17.45f, UnityEngine.Random.Range (-38.0f, -39.5f)), Quaternion.identity);
						} else {
							if (R3 == 5) {
								Instantiate (Small_Zombi_Girl_2, new Vector3 (UnityEngine.Random.Range (-28.5f, -34.0f), -17.45f, UnityEngine.Random.Range (-38.0f, 40.5f)), Quaternion.identity);
							} else {
								if (R3 == 6) {
									Instantiate (Small_Zombi_Girl_2, new Vector3 (UnityEngine.Random.Range (4.5f, 10.0f), -17.45f, UnityEngine.Random.Range (-10.0f, -19.0f)), Quaternion.identity);
								} else {
									if (R3 == 7) {
										Instantiate (Small_Zombi_Girl_2, new Vector3 (UnityEngine.Random.Range (-28.0f, -35.0f), -17.45f, UnityEngine.Random.Range (-22.0f, -30.0f)), Quaternion.identity);
									} else {
										if (R3 == 8) {
											Instantiate (Small_Zombi_Girl_2, new Vector3 (UnityEngine.Random.Range (-16.0f, -29.0f), -17.45f, UnityEngine.Random.Range (-17.5f, -23.0f)), Quaternion.identity);
										} else {
											if (R3 == 9) {
												Instantiate (Small_Zombi_Girl_2, new Vector3 (UnityEngine.Random.Range (-13.0f, -16.8f), -17.45f, UnityEngine.Random.Range (-4.5f, -6.5f)), Quaternion.identity);
											}		
										}	
									}	
								}	
							}		
						}	
					}	
				}
			}

			yield return new WaitForSeconds (Small_Zombi_Girl_2_DelayTime);
		}
	}

	/// <summary>
	/// Same pattern, using Medium_Zombi_Man and cursor R4. R4 starts at 0, so on level 24 the 15
	/// mediums cycle through boxes 1 to 9 and then 1 to 6, 5 s apart.
	/// </summary>
	IEnumerator Medium_Zombi_Man_Corotine () {
		for (int i = 0; i < Medium_Zombi_Man_Span; i++) {
			R4 = R4 + 1;
			if (R4 > 9) {
				R4 = 1;
			}
			if (R4 == 1) {
				Instantiate (Medium_Zombi_Man, new Vector3 (UnityEngine.Random.Range (-25.5f, -32.4f), -17.45f, UnityEngine.Random.Range (-46.0f, -48.5f)), Quaternion.identity);
			} else {
				if (R4 == 2) {
					Instantiate (Medium_Zombi_Man, new Vector3 (UnityEngine.Random.Range (-20.0f, -16.0f), -17.45f, UnityEngine.Random.Range (-23.0f, -18.0f)), Quaternion.identity);
				} else {
					if (R4 == 3) {
						Instantiate (Medium_Zombi_Man, new Vector3 (UnityEngine.Random.Range (14.0f, 26.0f), -17.45f, UnityEngine.Random.Range (-20.0f, -30.0f)), Quaternion.identity);
					} else {
						if (R4 == 4) {
							Instantiate (Medium_Zombi_Man, new Vector3 (UnityEngine.Random.Range (29.5f, 32.0f), -17.45f, UnityEngine.Random.Range (-38.0f, -39.5f)), Quaternion.identity);
						} else {
							if (R4 == 5) {
								Instantiate (Medium_Zombi_Man, new Vector3 (UnityEngine.Random.Range (-28.5f, -34.0f), -17.45f, UnityEngine.Random.Range (-38.0f, 40.5f)), Quaternion.identity);
							} else {
								if (R4 == 6) {
									Instantiate (Medium_Zombi_Man, new Vector3 (UnityEngine.Random.Range (4.5f, 10.0f), -17.45f, UnityEngine.Random.Range (-10.0f, -19.0f)), Quaternion.identity);
								} else {
									if (R4 == 7) {
										Instantiate (Medium_Zombi_Man, new Vector3 (UnityEngine.Random.Range (-28.0f, -35.0f), -17.45f, UnityEngine.Random.Range (-22.0f, -30.0f)), Quaternion.identity);
									} else {
										if (R4 == 8) {
											Instantiate (Medium_Zombi_Man, new Vector3 (UnityEngine.Random.Range (-16.0f, -29.0f), -17.45f, UnityEngine.Random.Range (-17.5f, -23.0f)), Quaternion.identity);
										} else {
											if (R4 == 9) {
												Instantiate (Medium_Zombi_Man, new Vector3 (UnityEngine.Random.Range (-13.0f, -16.8f), -17.45f, UnityEngine.Random.Range (-4.5f, -6.5f)), Quaternion.identity);
											}		
										}	
									}	
								}	
							}		
						}	
					}	
				}
			}

			yield return new WaitForSeconds (Medium_Zombi_Man_DelayTime);
		}
	}

	/// <summary>
	/// Same pattern, using Big_Zombi_1 and cursor R5. R5 starts at 1, so level 9's two big spawns
	/// on a fresh session use boxes 2 and 3, 15 s apart.
	/// </summary>
	IEnumerator Big_Zombi () {
		for (int i = 0; i < Big_Zombi_Span; i++) {
			R5 = R5 + 1;
			if (R5 > 9) {
				R5 = 1;
			}
			if (R5 == 1) {
				Instantiate (Big_Zombi_1, new Vector3 (UnityEngine.Random.Range (-25.5f, -32.4f), -17.45f, UnityEngine.Random.Range (-46.0f, -48.5f)), Quaternion.identity);
			} else {
				if (R5 == 2) {
					Instantiate (Big_Zombi_1, new Vector3 (UnityEngine.Random.Range (-20.0f, -16.0f), -17.45f, UnityEngine.Random.Range (-23.0f, -18.0f)), Quaternion.identity);
				} else {
					if (R5 == 3) {
						Instantiate (Big_Zombi_1, new Vector3 (UnityEngine.Random.Range (14.0f, 26.0f), -17.45f, UnityEngine.Random.Range (-20.0f, -30.0f)), Quaternion.identity);
					} else {
						if (R5 == 4) {
							Instantiate (Big_Zombi_1, new Vector3 (UnityEngine.Random.Range (29.5f, 32.0f), -17.45f, UnityEngine.Random.Range (-38.0f, -39.5f)), Quaternion.identity);
						} else {
							if (R5 == 5) {
								Instantiate (Big_Zombi_1, new Vector3 (UnityEngine.Random.Range (-28.5f, -34.0f), -17.45f, UnityEngine.Random.Range (-38.0f, 40.5f)), Quaternion.identity);
							} else {
								if (R5 == 6) {
									Instantiate (Big_Zombi_1, new Vector3 (UnityEngine.Random.Range (4.5f, 10.0f), -17.45f, UnityEngine.Random.Range (-10.0f, -19.0f)), Quaternion.identity);
								} else {
									if (R5 == 7) {
										Instantiate (Big_Zombi_1, new Vector3 (UnityEngine.Random.Range (-28.0f, -35.0f), -17.45f, UnityEngine.Random.Range (-22.0f, -30.0f)), Quaternion.identity);
									} else {
										if (R5 == 8) {
											Instantiate (Big_Zombi_1, new Vector3 (UnityEngine.Random.Range (-16.0f, -29.0f), -17.45f, UnityEngine.Random.Range (-17.5f, -23.0f)), Quaternion.identity);
										} else {
											if (R5 == 9) {
												Instantiate (Big_Zombi_1, new Vector3 (UnityEngine.Random.Range (-13.0f, -16.8f), -17.45f, UnityEngine.Random.Range (-4.5f, -6.5f)), Quaternion.identity);
											}		
										}	
									}	
								}	
							}		
						}	
					}	
				}
			}
			yield return new WaitForSeconds (Big_Zombi_DelayTime);
		}
	}

	/// <summary>
	/// Same pattern, using Big_Zombi_Runing_1 and cursor R6, which starts at 1.
	/// </summary>
	IEnumerator Big_Zombi_Runing_Corotine () {
		for (int i = 0; i < Big_Zombi_Runing_Span; i++) {
			R6 = R6 + 1;
			if (R6 > 9) {
				R6 = 1;
			}
			if (R6 == 1) {
				Instantiate (Big_Zombi_Runing_1, new Vector3 (UnityEngine.Random.Range (-25.5f, -32.4f), -17.45f, UnityEngine.Random.Range (-46.0f, -48.5f)), Quaternion.identity);
			} else {
				if (R6 == 2) {
					Instantiate (Big_Zombi_Runing_1, new Vector3 (UnityEngine.Random.Range (-20.0f, -16.0f), -17.45f, UnityEngine.Random.Range (-23.0f, -18.0f)), Quaternion.identity);
				} else {
					if (R6 == 3) {
						Instantiate (Big_Zombi_Runing_1, new Vector3 (UnityEngine.Random.Range (14.0f, 26.0f), -17.45f, UnityEngine.Random.Range (-20.0f, -30.0f)), Quaternion.identity);
					} else {
						if (R6 == 4) {
							Instantiate (Big_Zombi_Runing_1, new Vector3 (UnityEngine.Random.Range (29.5f, 32.0f), -17.45f, UnityEngine.Random.Range (-38.0f, -39.5f)), Quaternion.identity);
						} else {
							if (R6 == 5) {
								Instantiate (Big_Zombi_Runing_1, new Vector3 (UnityEngine.Random.Range (-28.5f, -34.0f), -17.45f, UnityEngine.Random.Range (-38.0f, 40.5f)), Quaternion.identity);
							} else {
								if (R6 == 6) {
									Instantiate (Big_Zombi_Runing_1, new Vector3 (UnityEngine.Random.Range (4.5f, 10.0f), -17.45f, UnityEngine.Random.Range (-10.0f, -19.0f)), Quaternion.identity);
								} else {
									if (R6 == 7) {
										Instantiate (Big_Zombi_Runing_1, new Vector3 (UnityEngine.Random.Range (-28.0f, -35.0f), -17.45f, UnityEngine.Random.Range (-22.0f, -30.0f)), Quaternion.identity);
									} else {
										if (R6 == 8) {
											Instantiate (Big_Zombi_Runing_1, new Vector3 (UnityEngine.Random.Range (-16.0f, -29.0f), -17.45f, UnityEngine.Random.Range (-17.5f, -23.0f)), Quaternion.identity);
										} else {
											if (R6 == 9) {
												Instantiate (Big_Zombi_Runing_1, new Vector3 (UnityEngine.Random.Range (-13.0f, -16.8f), -17.45f, UnityEngine.Random.Range (-4.5f, -6.5f)), Quaternion.identity);
											}		
										}	
									}	
								}	
							}		
						}	
					}	
				}
			}
			yield return new WaitForSeconds (Big_Zombi_Runing_DelayTime);
		}
	}

	/// <summary>
	/// Same pattern, using Hulk_1 and cursor R7. R7 starts at 2, so level 12's two hulks on a fresh
	/// session use boxes 3 and 4, 18 s apart.
	/// </summary>
	IEnumerator Hulk_Zombi () {
		for (int i = 0; i < Hulk_Zombi_Span; i++) {
			R7 = R7 + 1;
			if (R7 > 9) {
				R7 = 1;
			}
			if (R7 == 1) {
				Instantiate (Hulk_1, new Vector3 (UnityEngine.Random.Range (-25.5f, -32.4f), -17.45f, UnityEngine.Random.Range (-46.0f, -48.5f)), Quaternion.identity);
			} else {
				if (R7 == 2) {
					Instantiate (Hulk_1, new Vector3 (UnityEngine.Random.Range (-20.0f, -16.0f), -17.45f, UnityEngine.Random.Range (-23.0f, -18.0f)), Quaternion.identity);
				} else {
					if (R7 == 3) {
						Instantiate (Hulk_1, new Vector3 (UnityEngine.Random.Range (14.0f, 26.0f), -17.45f, UnityEngine.Random.Range (-20.0f, -30.0f)), Quaternion.identity);
					} else {
						if (R7 == 4) {
							Instantiate (Hulk_1, new Vector3 (UnityEngine.Random.Range (29.5f, 32.0f), -17.45f, UnityEngine.Random.Range (-38.0f, -39.5f)), Quaternion.identity);
						} else {
							if (R7 == 5) {
								Instantiate (Hulk_1, new Vector3 (UnityEngine.Random.Range (-28.5f, -34.0f), -17.45f, UnityEngine.Random.Range (-38.0f, 40.5f)), Quaternion.identity);
							} else {
								if (R7 == 6) {
									Instantiate (Hulk_1, new Vector3 (UnityEngine.Random.Range (4.5f, 10.0f), -17.45f, UnityEngine.Random.Range (-10.0f, -19.0f)), Quaternion.identity);
								} else {
									if (R7 == 7) {
										Instantiate (Hulk_1, new Vector3 (UnityEngine.Random.Range (-28.0f, -35.0f), -17.45f, UnityEngine.Random.Range (-22.0f, -30.0f)), Quaternion.identity);
									} else {
										if (R7 == 8) {
											Instantiate (Hulk_1, new Vector3 (UnityEngine.Random.Range (-16.0f, -29.0f), -17.45f, UnityEngine.Random.Range (-17.5f, -23.0f)), Quaternion.identity);
										} else {
											if (R7 == 9) {
												Instantiate (Hulk_1, new Vector3 (UnityEngine.Random.Range (-13.0f, -16.8f), -17.45f, UnityEngine.Random.Range (-4.5f, -6.5f)), Quaternion.identity);
											}		
										}	
									}	
								}	
							}		
						}	
					}	
				}
			}
			yield return new WaitForSeconds (Hulk_Zombi_DelayTime);
		}
	}

	/// <summary>
	/// Same pattern, using Hulk_Runing_1 and cursor R8, which starts at 0. On level 24 the three
	/// spawns use boxes 1, 2 and 3, 20 s apart.
	/// </summary>
	IEnumerator Hulk_Zombi_Runing_Corotine () {
		for (int i = 0; i < Hulk_Zombi_Runing_Span; i++) {
			R8 = R8 + 1;
			if (R8 > 9) {
				R8 = 1;
			}
			if (R8 == 1) {
				Instantiate (Hulk_Runing_1, new Vector3 (UnityEngine.Random.Range (-25.5f, -32.4f), -17.45f, UnityEngine.Random.Range (-46.0f, -48.5f)), Quaternion.identity);
			} else {
				if (R8 == 2) {
					Instantiate (Hulk_Runing_1, new Vector3 (UnityEngine.Random.Range (-20.0f, -16.0f), -17.45f, UnityEngine.Random.Range (-23.0f, -18.0f)), Quaternion.identity);
				} else {
					if (R8 == 3) {
						Instantiate (Hulk_Runing_1, new Vector3 (UnityEngine.Random.Range (14.0f, 26.0f), -17.45f, UnityEngine.Random.Range (-20.0f, -30.0f)), Quaternion.identity);
					} else {
						if (R8 == 4) {
							Instantiate (Hulk_Runing_1, new Vector3 (UnityEngine.Random.Range (29.5f, 32.0f), -17.45f, UnityEngine.Random.Range (-38.0f, -39.5f)), Quaternion.identity);
						} else {
							if (R8 == 5) {
								Instantiate (Hulk_Runing_1, new Vector3 (UnityEngine.Random.Range (-28.5f, -34.0f), -17.45f, UnityEngine.Random.Range (-38.0f, 40.5f)), Quaternion.identity);
							} else {
								if (R8 == 6) {
									Instantiate (Hulk_Runing_1, new Vector3 (UnityEngine.Random.Range (4.5f, 10.0f), -17.45f, UnityEngine.Random.Range (-10.0f, -19.0f)), Quaternion.identity);
								} else {
									if (R8 == 7) {
										Instantiate (Hulk_Runing_1, new Vector3 (UnityEngine.Random.Range (-28.0f, -35.0f), -17.45f, UnityEngine.Random.Range (-22.0f, -30.0f)), Quaternion.identity);
									} else {
										if (R8 == 8) {
											Instantiate (Hulk_Runing_1, new Vector3 (UnityEngine.Random.Range (-16.0f, -29.0f), -17.45f, UnityEngine.Random.Range (-17.5f, -23.0f)), Quaternion.identity);
										} else {
											if (R8 == 9) {
												Instantiate (Hulk_Runing_1, new Vector3 (UnityEngine.Random.Range (-13.0f, -16.8f), -17.45f, UnityEngine.Random.Range (-4.5f, -6.5f)), Quaternion.identity);
											}		
										}	
									}	
								}	
							}		
						}	
					}	
				}
			}
			yield return new WaitForSeconds (Hulk_Zombi_Runing_DelayTime);
		}
	}

	/// <summary>
	/// Three-box cycle with cursor R9 at height -1. R9 starts at 0, so level 16's two flying spawns
	/// on a fresh session use boxes 1 and 2, 15 s apart.
	/// </summary>
	IEnumerator Flying_Zombi_1_Corotine () {
		for (int i = 0; i < Flying_Zombi_Span_1; i++) {
			R9 = R9 + 1;
			// This spawner wraps after 3 instead of 9, so only the three flying boxes are ever
			// chosen.
			if (R9 > 3) {
				R9 = 1;
			}
			if (R9 == 1) {
				Instantiate (Flying_Zombi_1, new Vector3 (UnityEngine.Random.Range (-54f, -51f), -1f, UnityEngine.Random.Range (-35.0f, 3.0f)), Quaternion.identity);
			} else {
				if (R9 == 2) {
					Instantiate (Flying_Zombi_1, new Vector3 (UnityEngine.Random.Range (-40f, 30f), 	-1f, UnityEngine.Random.Range (0f, 3.0f)), Quaternion.identity);
				} else {
					if (R9 == 3) {
						Instantiate (Flying_Zombi_1, new Vector3 (UnityEngine.Random.Range (46.7f, 49f), -1f, UnityEngine.Random.Range (10.0f, -33)), Quaternion.identity);
					} 
				}
			}
			yield return new WaitForSeconds (Flying_Zombi_1_DelayTime);
		}
	}	

	/// <summary>
	/// Same three-box cycle, using Flying_Zombi_2 and cursor R10. R10 starts at 1, so level 18's
	/// two spawns on a fresh session use boxes 2 and 3, 20 s apart.
	/// </summary>
	IEnumerator Flying_Zombi_2_Corotine () {
		for (int i = 0; i < Flying_Zombi_Span_2; i++) {
			R10 = R10 + 1;
			if (R10 > 3) {
				R10 = 1;
			}
			if (R10 == 1) {
				Instantiate (Flying_Zombi_2, new Vector3 (UnityEngine.Random.Range (-54f, -51f), -1f, UnityEngine.Random.Range (-35.0f, 3.0f)), Quaternion.identity);
			} else {
				if (R10 == 2) {
					Instantiate (Flying_Zombi_2, new Vector3 (UnityEngine.Random.Range (-40f, 30f), 	-1f, UnityEngine.Random.Range (0f, 3.0f)), Quaternion.identity);
				} else {
					if (R10 == 3) {
						Instantiate (Flying_Zombi_2, new Vector3 (UnityEngine.Random.Range (46.7f, 49f), -1f, UnityEngine.Random.Range (10.0f, -33)), Quaternion.identity);
					} 
				}
			}
			yield return new WaitForSeconds (Flying_Zombi_2_DelayTime);
		}
	}	
}
