using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShotRocat : MonoBehaviour
{
    public GameObject Rocket;
    int Speed = 100;
    Transform player;
    float PlayerDistance;
    int FireTime;
    public Transform Air_Strick_Point;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindWithTag("Player").transform;
    }

    // Update is called once per frame
    void Update()
    {
       // Behaviour depends on the PlayerPrefs key "Map". On map 2 it faces Air_Strick_Point, which
       // the scene sets.
       if(PlayerPrefs.GetInt("Map") == 2)
        {
            transform.LookAt(Air_Strick_Point);
        }
        if (PlayerPrefs.GetInt("Map") == 3)
        {
            PlayerDistance = Vector3.Distance(player.transform.position, transform.position);
            // Within 50 units it tracks the player and fires, with FireTime limiting it to one
            // rocket per random wait.
            if (PlayerDistance < 50)
            {
                transform.LookAt(player);
                if (FireTime == 0)
                {
                    StartCoroutine("shootStuff");
                }
            }
        }
        
    }
    public void BT_Air_Strick_Click()
    {
        // The button ignores FireTime, so presses can fire rockets during the cooldown.
        StartCoroutine("shootStuff");
    }
    IEnumerator shootStuff()
    {
        GameObject SpanRocket = Instantiate(Rocket, transform.position, transform.rotation);
        SpanRocket.GetComponent<Rigidbody>().AddForce(SpanRocket.transform.forward * Speed);
        FireTime = 1;
        // The int overload excludes the max, so the wait is 6 to 9 whole seconds.
        yield return new WaitForSeconds(Random.Range(6, 10));
        FireTime = 0;
    }
}
