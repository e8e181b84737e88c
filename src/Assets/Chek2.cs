/*
 * Opens the check-in panel when the player slows down inside this trigger. While the player
 * overlaps the trigger, PanelOstKM is kept hidden. Once the speed, copied each frame from the
 * MainCamera-tagged object's Movecar component, is below 10, Check3 is hidden and PanelChekIn is
 * shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class Chek2 : MonoBehaviour
{
    public GameObject Check3;
    public GameObject PanelOstKM;
    public GameObject PanelChekIn;
    public float speed;
    public int i;
    public GameObject _cashedCameraSpeed;
    void Awake()
    {
        _cashedCameraSpeed = GameObject.FindGameObjectWithTag("MainCamera");
    }
    void Start()
    {
        
        i = 0;
    }
    private void OnTriggerStay2D(Collider2D other)
    {
        
        if (other.CompareTag("player"))
        {
            PanelOstKM.SetActive(false);
            // i makes the check-in happen once per stay, and OnTriggerExit2D clears it; above
            // speed 10 the check is repeated on every physics step.
            if (i < 1)
            {
                if (speed < 10f)
                {
                    Check3.SetActive(false);
                    PanelOstKM.SetActive(false);
                    PanelChekIn.SetActive(true);
                    i++;
                }
            }
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        
        if (other.CompareTag("player"))
        {
            i = 0;
        }
    }
    
        void Update()
    {
        speed = _cashedCameraSpeed.GetComponent<Movecar>().speed;
    }
}
