/*
 * Switches among five gun objects and fires them by spawning a bullet with a forward push, along
 * with sound, animation and muzzle effects. The pistols (guns 0 and 1) and the sniper (3) fire
 * once per Run_Bullet call. The AK-47 (2) and the machine gun (4) fire from Update for as long as
 * the pointer is held. Each shot runs as a coroutine that sets FireTime to 1, waits out that gun's
 * cooldown and then sets it back to 0. Both fire paths refuse to start a shot while FireTime is 1,
 * so the cooldown caps each gun's rate.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the player's five guns: which one is shown, which scope button is enabled, and when each
/// gun may fire. The selected gun lives in the PlayerPrefs key "gun" (0 to 4), which Run_Helicopter
/// and ZoomInScope_Prileren also read.
/// </summary>
public class RunBullet : MonoBehaviour
{
    public Animation Pistol_0_Fire_Animation;
    public Animation Pistol_1_Fire_Animation;
    public Animation Ak_47_Fire_Animation;
    public Animation Rifle_Fire_Animation;
    public Animation MachineGun_Fire_Animation;
    public Transform Bullet_Pos;
    public GameObject Bullet;
    /// <summary>
    /// Force passed to AddForce on each player bullet's Rigidbody, along the bullet's own forward
    /// axis.
    /// </summary>
    private int Speed = 200;
    /// <summary>
    /// Shared cooldown gate for all guns: 0 means ready and 1 means a shot coroutine is still
    /// waiting. Only the shot coroutines write it.
    /// </summary>
    private int FireTime;
    public Transform Pistol_0_Mozzel_Pos;
    public Transform Pistol_1_Mozzel_Pos;
    public Transform Ak_47_Mozzel_Pos;
    public Transform Rifle_Mozzel_pos;
    public Transform MachineGun_Mozzel_Pos_Left;
    public Transform MachineGun_Mozzel_Pos_Right;
    public GameObject Mozzel;
    public Material[] materials;
    public GameObject MachineGun_Mozzel_Effect;
    public GameObject Smoking_Effect;
    /// <summary>
    /// Set by OnPointerDown and cleared by OnPointerUp, and read each frame by Ak_47_Run_Bullet for
    /// the automatic guns only.
    /// </summary>
    public bool Fire;
    /// <summary>
    /// Indexed by the gun number stored in "gun", so it needs at least five entries, in order 0 to
    /// 4.
    /// </summary>
    public GameObject[] Gun;
    public RawImage BT_Scope;
    public RawImage BT_Normal_Scope;
    void Start()
    {
        // Start always begins on gun 0 and overwrites any stored "gun" value, so each scene load
        // starts with the first pistol.
        foreach (GameObject gun in Gun)
        {
            gun.SetActive(false);
        }
        Gun[0].SetActive(true);

        PlayerPrefs.SetInt("gun", 0);
        // The scoped button is hidden for the pistol, and Start leaves BT_Normal_Scope as the
        // scene set it.
        BT_Scope.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Polled each frame so that a held pointer keeps firing the automatic guns; the
        // single-shot guns are not handled on this path.
        Ak_47_Run_Bullet();
    }
    /// <summary>
    /// Advances one step through the cycle 0, 1, 2, 3, 4, 0, hiding every gun and then showing only
    /// the new one. BT_Scope is shown for guns 2 and 3, the ones ZoomInScope_Prileren.ScopeZoomBT
    /// accepts, and BT_Normal_Scope is shown for guns 4 and 0. Moving to gun 1 hides BT_Scope and
    /// leaves BT_Normal_Scope as it was. A stored value outside 0 to 4 matches no branch and
    /// changes nothing.
    /// </summary>
    public void Change_Gun()
    {
        if (PlayerPrefs.GetInt("gun") == 0)
        {
            foreach (GameObject gun in Gun)
            {
                gun.SetActive(false);
            }
            Gun[1].SetActive(true);
            PlayerPrefs.SetInt("gun", 1);
            BT_Scope.enabled = false;
        }
        else if (PlayerPrefs.GetInt("gun") == 1)
        {
            foreach (GameObject gun in Gun)
            {
                gun.SetActive(false);
            }
            Gun[2].SetActive(true);
            PlayerPrefs.SetInt("gun", 2);
            BT_Normal_Scope.enabled = false;
            BT_Scope.enabled = true;
        }
        else if (PlayerPrefs.GetInt("gun") == 2)
        {
            foreach (GameObject gun in Gun)
            {
                gun.SetActive(false);
            }
            Gun[3].SetActive(true);
            PlayerPrefs.SetInt("gun", 3);
            BT_Normal_Scope.enabled = false;
            BT_Scope.enabled = true;
        }
        else if (PlayerPrefs.GetInt("gun") == 3)
        {
            foreach (GameObject gun in Gun)
            {
                gun.SetActive(false);
            }
            Gun[4].SetActive(true);
            PlayerPrefs.SetInt("gun", 4);
            BT_Normal_Scope.enabled = true;
            BT_Scope.enabled = false;
        }
        else if (PlayerPrefs.GetInt("gun") == 4)
        {
            foreach (GameObject gun in Gun)
            {
                gun.SetActive(false);
            }
            Gun[0].SetActive(true);
            PlayerPrefs.SetInt("gun", 0);
            BT_Normal_Scope.enabled = true;
            BT_Scope.enabled = false;
        }
    } 
    /// <summary>
    /// Fires one shot of the current gun if its cooldown is over. Guns 2 and 4 match no branch
    /// here, because Ak_47_Run_Bullet fires them.
    /// </summary>
    public void Run_Bullet()
    {
        if (PlayerPrefs.GetInt("gun") == 0)
        {
            if (FireTime == 0)
            {
               
                StartCoroutine("GoNormalBullet_Pistol_0");
            }
        }
        else if (PlayerPrefs.GetInt("gun") == 1)
        {
            if (FireTime == 0)
            {
                StartCoroutine("GoNormalBullet_Pistol_1");
            }
        }
        else if(PlayerPrefs.GetInt("gun") == 3)
        {
            if(FireTime == 0)
            {
                StartCoroutine("GoNormalBullet_Sniper");
            }
        }

    }
    
    public void OnPointerDown()
    {
        Fire = true;
        if (Time.timeScale == 0)
        {
            return;
        }
    }

    public void OnPointerUp()
    {
        Fire = false;
    }

    /// <summary>
    /// Fires the AK-47 or the machine gun when the pointer is held and the cooldown is over.
    /// Because Update calls this each frame, holding the pointer fires again as soon as FireTime
    /// returns to 0.
    /// </summary>
    public void Ak_47_Run_Bullet()
    {
        if (PlayerPrefs.GetInt("gun") == 2)
        {
            if (FireTime == 0)
            {
                if (Fire)
                {
                    StartCoroutine("GoNormalBullet_Ak_47");
                }

            }
        }else if(PlayerPrefs.GetInt("gun") == 4)
        {
            if (FireTime == 0)
            {
                if (Fire)
                {
                    StartCoroutine("GoNormalBullet_MachineGun");
                }

            }
        }
    }
    /// <summary>
    /// Each shot coroutine needs a scene object named "ForSound" with a BGSound component, and a
    /// "Fire_Animation" clip on the gun's Animation.
    /// </summary>
    IEnumerator GoNormalBullet_Pistol_0()
    {
        GameObject ForSound = GameObject.Find("ForSound");
        BGSound Sound = ForSound.GetComponent<BGSound>();
        Sound.Pistol_0_GunSound_Click();
        // Replays the clip from its start on each shot, at 1.5 times normal speed.
        Pistol_0_Fire_Animation["Fire_Animation"].speed = 1.5f;
        Pistol_0_Fire_Animation.Play("Fire_Animation");
        GameObject newMuzzleFlash = Instantiate(Mozzel, Pistol_0_Mozzel_Pos.transform.position, Pistol_0_Mozzel_Pos.transform.rotation);
        newMuzzleFlash.transform.localScale = Pistol_0_Mozzel_Pos.transform.localScale;
        // Random.Range with ints excludes the upper bound, so the index runs from 0 to
        // materials.Length - 1. With three materials it picks 0, 1 or 2, and the array must not be
        // empty.
        int materialId = Random.Range(0, materials.Length);
        newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
        // Spawned at Bullet_Pos rather than at the muzzle, so every gun's bullet leaves from the
        // same point.
        GameObject SpanBullet = Instantiate(Bullet, Bullet_Pos.transform.position, Bullet_Pos.transform.rotation);
        SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);
        // Closes the gate only after the bullet is spawned, and it stays closed for the 0.8 s
        // wait, so this pistol fires at most 1.25 times a second.
        FireTime = 1;
        yield return new WaitForSeconds(0.8f);
        FireTime = 0;
    }
  
    IEnumerator GoNormalBullet_Pistol_1()
    {
        GameObject ForSound = GameObject.Find("ForSound");
        BGSound Sound = ForSound.GetComponent<BGSound>();
        Sound.Pistol_1_GunSound_Click();
        Pistol_1_Fire_Animation["Fire_Animation"].speed = 2;
        Pistol_1_Fire_Animation.Play("Fire_Animation");
        GameObject newMuzzleFlash = Instantiate(Mozzel, Pistol_1_Mozzel_Pos.transform.position, Pistol_1_Mozzel_Pos.transform.rotation);
        int materialId = Random.Range(0, materials.Length);
        newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
        GameObject SpanBullet = Instantiate(Bullet, Bullet_Pos.transform.position, Bullet_Pos.transform.rotation);
        SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);
        FireTime = 1;
        // A 0.5 s cooldown allows at most two shots a second.
        yield return new WaitForSeconds(0.5f);
        FireTime = 0;
    }
   
    IEnumerator GoNormalBullet_Ak_47()
    {
        GameObject ForSound = GameObject.Find("ForSound");
        BGSound Sound = ForSound.GetComponent<BGSound>();
        Sound.Ak_47_2_GunSound_Click();
        Ak_47_Fire_Animation["Fire_Animation"].speed = 2;
        Ak_47_Fire_Animation.Play("Fire_Animation");
        
        // No muzzle flash is drawn while scoped, so it does not cover the scope view. Requires a
        // "Main Camera" object with ZoomInScope_Prileren.
        GameObject MainCamera = GameObject.Find("Main Camera");
        ZoomInScope_Prileren Zoom = MainCamera.GetComponent<ZoomInScope_Prileren>();
        if(Zoom.IsZoomed)
        {
            
        }else{
            GameObject newMuzzleFlash = Instantiate(Mozzel, Ak_47_Mozzel_Pos.transform.position, Ak_47_Mozzel_Pos.transform.rotation);
            int materialId = Random.Range(0, materials.Length);
            newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
        }



        GameObject SpanBullet = Instantiate(Bullet, Bullet_Pos.transform.position, Bullet_Pos.transform.rotation);
        SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);
        FireTime = 1;
        // A 0.4 s cooldown means holding the pointer gives about 2.5 shots a second.
        yield return new WaitForSeconds(0.4f);
        FireTime = 0;
    }
   
    IEnumerator GoNormalBullet_Sniper()
    {
        GameObject ForSound = GameObject.Find("ForSound");
        BGSound Sound = ForSound.GetComponent<BGSound>();
        Sound.Sniper_3_Gunsound_Click();
        Rifle_Fire_Animation["Fire_Animation"].speed = 1.1f;
        Rifle_Fire_Animation.Play("Fire_Animation");

        // Same scoped check as the AK-47, so no muzzle flash is drawn while IsZoomed is true.
        GameObject MainCamera = GameObject.Find("Main Camera");
        ZoomInScope_Prileren Zoom = MainCamera.GetComponent<ZoomInScope_Prileren>();
        if (Zoom.IsZoomed)
        {

        }
        else
        {
            GameObject newMuzzleFlash1 = Instantiate(Mozzel, Rifle_Mozzel_pos.transform.position, Rifle_Mozzel_pos.transform.rotation);
            int materialId = Random.Range(0, materials.Length);
            newMuzzleFlash1.GetComponent<Renderer>().material = materials[materialId];
        }



        GameObject SpanBullet = Instantiate(Bullet, Bullet_Pos.transform.position, Bullet_Pos.transform.rotation);
        SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);
        FireTime = 1;
        yield return new WaitForSeconds(0.5f);
        FireTime = 0;
    }

    IEnumerator GoNormalBullet_MachineGun()
    {
        GameObject ForSound = GameObject.Find("ForSound");
        BGSound Sound = ForSound.GetComponent<BGSound>();
        Sound.MachineGun_4_GunSound_Click();
        MachineGun_Fire_Animation["Fire_Animation"].speed = 2;
        MachineGun_Fire_Animation.Play("Fire_Animation");
        // Unlike the other guns, the machine gun draws a flash and smoke at both its left and
        // right muzzles and removes them itself: flashes after 0.5 s and smoke after 1 s. It still
        // spawns a single bullet.
        GameObject newMuzzleFlash = Instantiate(MachineGun_Mozzel_Effect, MachineGun_Mozzel_Pos_Left.transform.position, MachineGun_Mozzel_Pos_Left.transform.rotation);
        Destroy(newMuzzleFlash, 0.5f);

        GameObject newSmoke = Instantiate(Smoking_Effect, MachineGun_Mozzel_Pos_Left.transform.position, MachineGun_Mozzel_Pos_Left.transform.rotation);
        Destroy(newSmoke, 1);

        GameObject newMuzzleFlash1 = Instantiate(MachineGun_Mozzel_Effect, MachineGun_Mozzel_Pos_Right.transform.position, MachineGun_Mozzel_Pos_Right.transform.rotation);
        Destroy(newMuzzleFlash1, 0.5f);

        GameObject newSmoke1 = Instantiate(Smoking_Effect, MachineGun_Mozzel_Pos_Right.transform.position, MachineGun_Mozzel_Pos_Right.transform.rotation);
        Destroy(newSmoke1, 1);


        GameObject SpanBullet = Instantiate(Bullet, Bullet_Pos.transform.position, Bullet_Pos.transform.rotation);
        SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);
        
        FireTime = 1;
        // A 0.08 s cooldown allows up to 12.5 shots a second. At low frame rates the real rate is
        // lower, because Update checks only once per frame.
        yield return new WaitForSeconds(0.08f);
        FireTime = 0;
    }
   

}
