/*
 * Moves a helicopter toward the player and destroys it after enough bullet hits, with the number
 * of hits needed set by the gun the player holds. The Helicopter coroutine moves it forward while
 * Update keeps it facing the player. Once it comes within 15 units, the coroutine is stopped and
 * this code never restarts it, so the helicopter stays in place but keeps turning. A killing hit
 * spawns Blast_Helicopter at its position before removing it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Run_Helicopter : MonoBehaviour
{
    Transform Player;
    float PlayerDistance;
    Vector3 HelicopterPosition;
    public GameObject Blast_Helicopter;
    /// <summary>
    /// Each gun type has its own hit counter. A hit counts only against the counter for the gun
    /// selected at impact, so hits from different guns do not add up.
    /// </summary>
    int Pistol_to_Hit = 5;
    int Ak_47_to_Hit = 4;
    int Sniper_to_Hit = 2;
    int Machine_to_Hit = 10;
    // Start is called before the first frame update
    void Start()
    {
        Player = GameObject.FindWithTag("Player").transform;
        StartCoroutine("Helicopter");
    }

    // Update is called once per frame
    void Update()
    {
        // Translate moves along local forward, so facing the player here makes each move head
        // toward the player.
        transform.LookAt(Player);
        PlayerDistance = Vector3.Distance(Player.transform.position, transform.position);
       
        if(PlayerDistance < 15){
            StopCoroutine("Helicopter");
        }
    }
    IEnumerator Helicopter()
    {
        while (true)
        {
            transform.Translate(Vector3.forward * 5 * Time.deltaTime);
            // Waiting zero seconds resumes on a later frame, so the helicopter moves about 5 units
            // per second.
            yield return new WaitForSeconds(0);
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bullet")
        {
            // Guns 0 and 1 share the pistol counter, so five pistol hits in any mix destroy the
            // helicopter.
            if (PlayerPrefs.GetInt("gun") == 0 || PlayerPrefs.GetInt("gun") == 1)
            {
                Pistol_to_Hit -= 1;
                if (Pistol_to_Hit == 0)
                {
                    Instantiate(Blast_Helicopter, transform.position, transform.rotation);
                    Destroy(this.gameObject);
                }
            }else if (PlayerPrefs.GetInt("gun") == 2)
            {
                Ak_47_to_Hit -= 1;
                if(Ak_47_to_Hit == 0)
                {
                    Instantiate(Blast_Helicopter, transform.position, transform.rotation);
                    Destroy(this.gameObject);
                }
            }
            else if (PlayerPrefs.GetInt("gun") == 3)
            {
                Sniper_to_Hit -= 1;
                if (Sniper_to_Hit == 0)
                {
                    Instantiate(Blast_Helicopter, transform.position, transform.rotation);
                    Destroy(this.gameObject);
                }
            }
            else if (PlayerPrefs.GetInt("gun") == 4)
            {
                Machine_to_Hit -= 1;
                if (Machine_to_Hit == 0)
                {
                    Instantiate(Blast_Helicopter, transform.position, transform.rotation);
                    Destroy(this.gameObject);
                }
            }
        }
    }
}
