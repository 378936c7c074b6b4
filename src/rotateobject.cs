/*
 * Rotates the object from one-finger drags outside two bottom-of-screen regions, from a second
 * finger's drag, and from the arrow keys. Update rebuilds the regions each frame so they follow
 * the current screen size.
 */
using UnityEngine;

public class rotateobject : MonoBehaviour {

	private float yawSpeed;
	private float pitchSpeed;
	public Camera maincamera;
	Rect leftCorner;
	Rect rightCorner;
    /// <summary>
    /// Multiplier applied to the drag delta after the delta is scaled by Time.deltaTime.
    /// </summary>
    private float SPEED = 12f;

	void OnGUI()
	{
	}
	// Update is called once per frame
	void Update () 
	{
		


		// The regions use a top-left origin. At 1920x1080 the left region is 384x360 at (0, 720),
		// and the right region is about 1129x270 at (791, 810).
		float leftCornerWidth = Screen.width / 5f;  
		float leftCornerHeight = Screen.height / 3f; 
		leftCorner = new Rect (0, Screen.height - leftCornerHeight, leftCornerWidth, leftCornerHeight); 

		float rightCornerWidth = Screen.width / 1.7f;  
		float rightCornerHeight = Screen.height / 4f; 
		rightCorner = new Rect (Screen.width - rightCornerWidth, Screen.height - rightCornerHeight, rightCornerWidth, rightCornerHeight); 

		if(Input.touchCount>0)
		{
			if (Input.GetTouch (0).phase == TouchPhase.Moved) 
			{
				// Event.current is null outside OnGUI, so the touch itself is checked, its y turned to
				// count from the top as the rectangles do.
				Vector2 point = new Vector2 (Input.GetTouch (0).position.x, Screen.height - Input.GetTouch (0).position.y);
				if (!leftCorner.Contains (point)
				    && !rightCorner.Contains (point))
				    	{
					Vector2 deltaPos = Input.GetTouch(0).deltaPosition;
	                  if (maincamera.fieldOfView == 30 || maincamera.fieldOfView == 15)
                      {
                           yawSpeed = SPEED ;
                           pitchSpeed = SPEED;
                      }
                     else
                      {
                           yawSpeed = SPEED;
                           pitchSpeed = SPEED;
                      }
					deltaPos.y = deltaPos.y*Time.deltaTime;
					deltaPos.x = deltaPos.x*Time.deltaTime;
                       
					// Dragging right adds positive yaw and dragging up gives negative pitch, both
					// about the object's own axes. For example, a 100-pixel move in a 0.02 s frame
					// gives 100*0.02*12 = 24 degrees.
					transform.Rotate(-deltaPos.y*pitchSpeed,deltaPos.x*yawSpeed,0);
				}
			}
		}
		// The second finger is not checked against the regions, and both rotations can apply in
		// the same frame.
		if (Input.touchCount>1) 
		{
			if (Input.GetTouch (0).phase == TouchPhase.Moved || Input.GetTouch (0).phase == TouchPhase.Stationary) 
			{
				if (Input.GetTouch (1).phase == TouchPhase.Moved) 
				{
				
					Vector2 deltaPos = Input.GetTouch(1).deltaPosition;
                          
                     if (maincamera.fieldOfView == 30 || maincamera.fieldOfView == 15)
                     {
                     yawSpeed = SPEED;
                     pitchSpeed = SPEED;
                     }
                    else
                     {
                     yawSpeed = SPEED;
                     pitchSpeed = SPEED;
				    }

					deltaPos.y = deltaPos.y*Time.deltaTime;
					deltaPos.x = deltaPos.x*Time.deltaTime;
                              
					transform.Rotate(-deltaPos.y*pitchSpeed,deltaPos.x*yawSpeed,0);
				}
			}
		}
        // direction wise rotate
		if (Input.GetKey ("left"))
		{
			// Each key turns one degree per frame, so the turn rate follows the frame rate.
			transform.Rotate (0f, -1f, 0f);
		}
		if (Input.GetKey ("right"))
		{
			transform.Rotate (0f, 1f, 0f);
		}
		if (Input.GetKey ("up"))
		{
			transform.Rotate (1f, 0f, 0f);
		}
		if (Input.GetKey ("down"))
		{
			transform.Rotate (-1f, 0f, 0f);
		}

	}
}
