/*
 * Shows check3 and PanelTextostkm once each time the player enters this trigger. After that, every
 * frame it turns the x-gap between check2 and the player into a distance readout in Ostaloskmtext,
 * until that gap reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Chek1 : MonoBehaviour
{
    public GameObject check2;
    public GameObject check3;
    public Text Ostaloskmtext;
    public GameObject PanelTextostkm;
    public int ostaloskm;
    public int i;
    public int s;

    public Transform _cashedPlayerTransform;
    void Awake ()
    {
        _cashedPlayerTransform = GameObject.FindGameObjectWithTag ("player").transform;
    }
    void Start()
    {
        
        i = 0;
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        
        if (other.CompareTag("player"))
        {
            // i allows one activation per stay and is cleared on exit; s stays nonzero so that
            // Update keeps computing.
            if (i < 1)
            {
                check3.SetActive(true);
                PanelTextostkm.SetActive(true);
                i++;
                s++;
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
    // Update is called once per frame
    void Update()
    {
        if (s > 0)
        {
            // E.g. check2 at x 100 and the player at x 33.5 give (66.5 / 1.33) * 6 = 300, shown as
            // "300 m"; the int cast truncates.
            ostaloskm = (int)(((check2.transform.position.x - _cashedPlayerTransform.position.x) / 1.33f) * 6);
            if (ostaloskm < 601)
            {
                if (ostaloskm > 0)
                {
                    Ostaloskmtext.text = ostaloskm.ToString() + " m";
                }
                else
                {
                    s = 0;
                }
            }
        }
    }
}
