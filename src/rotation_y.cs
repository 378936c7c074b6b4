using UnityEngine;

public class rotation_y : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Yaw is mapped to signed degrees, so 265 becomes -95. It is then clamped to -90 only
		// within -110..-90, and to 87 above 87.
		float yaw = transform.eulerAngles.y;
		if (yaw > 180 && yaw < 360) {
			yaw = yaw - 360f;
		}
		if ((yaw<-90 && yaw>-110))
		{
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, -90f, transform.eulerAngles.z);
		}
		if ((yaw > 87)) 
		{
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, 87f, transform.eulerAngles.z);
		}
	}

}
