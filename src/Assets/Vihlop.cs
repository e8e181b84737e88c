/*
 * Publishes this component's acceleration into shared static Main.Acceleration2 at startup.
 */
using UnityEngine;

public class Vihlop : MonoBehaviour 
{
    public float acceleration;

     public void Start() 
    {
        Main.Acceleration2 = acceleration;
    }
}
