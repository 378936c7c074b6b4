/*
 * Makes an enemy fire bullets from its own position along its forward axis whenever the player is
 * within 25 units, at most one shot every 0.5 seconds. The FireTime flag stays closed during each
 * shot's wait, so Update can check every frame without starting overlapping shots.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Shot_Bullet_Helicopter : MonoBehaviour
{
  
    public GameObject Bullet_1;
    int Speed = 50;
    int FireTime;
    Transform Player;
    float PlayerDistance;
    Vector3 HelicopterPosition;
   
    
   
    // Start is called before the first frame update
    void Start()
    {
        Player = GameObject.FindWithTag("Player").transform;
    }

    // Update is called once per frame
    void Update()
    {
      
        PlayerDistance = Vector3.Distance(Player.transform.position, transform.position);
        if (PlayerDistance < 25)
        {
            if (FireTime == 0)
            {
                StartCoroutine("GoBullet");
            }
        }
      
    }
    IEnumerator GoBullet()
    {
        
        GameObject SpanBullet = Instantiate(Bullet_1, transform.position, transform.rotation);
        SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);
        FireTime = 1;
        yield return new WaitForSeconds(0.5f);
        FireTime = 0;
    }
   

}
