/*
 * When the player enters, this adds 15 to Timer.timerCount and shows PrefabShtraf; i limits that
 * to once per entry, and leaving resets i and hides PrefabShtraf.
 */
using UnityEngine;

public class ChekPoint : MonoBehaviour
{
    public int i;
    public GameObject PrefabShtraf;
    void Start()
    {
        
        i = 0;
    }

     private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("player"))
         {
             if (i < 1)
             {
                 Timer.timerCount = Timer.timerCount + 15;
                 PrefabShtraf.SetActive(true);
                 i++;
             }
             
         }
        
    }
     private void OnTriggerExit2D(Collider2D other)
    {
        if (other.CompareTag("player"))
         {
         
            i = 0;
            PrefabShtraf.SetActive(false);
         }
    }
}
