using UnityEngine;

public class rotatefan : MonoBehaviour
{
   

    // Update is called once per frame
    void Update()
    {
        // 100000 * 10000 is 1e9, which stays under int.MaxValue (about 2.1e9). Either factor
        // scaled up by three overflows.
        transform.Rotate(0, 0, Time.deltaTime * 100000 * 10000);
    }
}
