/*
 * Sets Main.start when a 2D collider tagged "player" enters this trigger.
 */
using UnityEngine;

public class StartRace : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("player"))
        {

            

                Main.start = true;
            
        }
    }
}
