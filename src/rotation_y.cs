using UnityEngine;

public class rotation_y : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Yaw is mapped to signed degrees, so 265 becomes -95. It is then clamped to -90 only
		// within -110..-90, and to 87 above 87.
		float xyz = transform.eulerAngles.y;
		if (xyz > 180 && xyz < 360) {
			xyz = xyz - 360f;
		}
		if ((xyz<-90 && xyz>-110))
		{
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, -90f, transform.eulerAngles.z);
		}
		if ((xyz > 87)) 
		{
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, 87f, transform.eulerAngles.z);
		}
	}

}
