using UnityEngine;

/// <summary>
/// Holds a reference to Character_1 only; there is no behaviour.
/// </summary>
public class Span_Character : MonoBehaviour
{
    public GameObject Character_1;
   
    // Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
