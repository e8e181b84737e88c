/*
 * Copies the inspector-set brake force into shared static Main.Brakeforce at startup.
 */
using UnityEngine;

public class TormozDisk : MonoBehaviour 
{
    public float brakeforce;

     public void Start() 
    {
        Main.Brakeforce = brakeforce;
    }
}
