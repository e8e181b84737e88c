/*
 * Publishes this component's acceleration into shared static Main.Acceleration3 at startup.
 */
using UnityEngine;

public class Zabornik: MonoBehaviour 
{
    public float acceleration;

     public void Start() 
    {
        Main.Acceleration3 = acceleration;
    }
}
