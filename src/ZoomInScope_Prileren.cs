/*
 * Toggles a zoomed view on the Camera this component sits on. IsZoomed is shared with RunBullet,
 * which skips muzzle flashes while it is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZoomInScope_Prileren : MonoBehaviour
{
 
    public Canvas ScopeCanvas;
    public Slider slider;
   
    public bool IsZoomed = false;

    public Canvas Small_ScopeCanvas;
    public Button BT_ChangeGun;
    public GameObject Ak_47_Gun;
    public GameObject sniper_Gun;
   
    // Start is called before the first frame update
    void Start()
    {
        ScopeCanvas.enabled = false;
    }
    public void ScopeZoomBT()
    {
        if((PlayerPrefs.GetInt("gun") == 2) || (PlayerPrefs.GetInt("gun") == 3))
        {

            
            if (IsZoomed == false)
            {
                IsZoomed = true;
                // Lerp returns a value only slightly above 40. At 60 fps, t is about 0.008, so the
                // field of view becomes about 40.2 in a single jump rather than an animation.
                GetComponent<Camera>().fieldOfView = Mathf.Lerp(40.0f, 60, Time.deltaTime * 0.5f);
                ScopeCanvas.enabled = true;
                Small_ScopeCanvas.enabled = false;
                // While scoped, gun changes are blocked and both gun models are hidden; the else
                // branch shows again only the one that matches "gun".
                BT_ChangeGun.interactable = false;
                Ak_47_Gun.SetActive(false);
                sniper_Gun.SetActive(false);
            }
            else
            {
                IsZoomed = false;
                GetComponent<Camera>().fieldOfView = Mathf.Lerp(60, 40.0f, Time.deltaTime * 0.5f);
                ScopeCanvas.enabled = false;
                Small_ScopeCanvas.enabled = true;
                BT_ChangeGun.interactable = true;
                if (PlayerPrefs.GetInt("gun") == 2)
                {
                    Ak_47_Gun.SetActive(true);
                }
                else
                {
                    sniper_Gun.SetActive(true);
                }
            }
        }
        


    }
    /// <summary>
    /// Takes the field of view from the slider and applies it only while zoomed.
    /// </summary>
    public void adjustcamera(float newspeed)
    {
        if (IsZoomed == true)
        {
            GetComponent<Camera>().fieldOfView = slider.value;
        }

    }
    /// <summary>
    /// Flips IsZoomed without the "gun" check or the UI changes of ScopeZoomBT. Zooming in sets the
    /// field of view to about 40 and zooming out to about 60.
    /// </summary>
    public void Normal_Scope()
    {
        if (IsZoomed == false)
        {
            IsZoomed = true;
            GetComponent<Camera>().fieldOfView = Mathf.Lerp(40.0f, 60, Time.deltaTime * 0.2f);

        }
        else
        {
            IsZoomed = false;
            GetComponent<Camera>().fieldOfView = Mathf.Lerp(60, 40.0f, Time.deltaTime * 0.2f);
        }
    }
}
