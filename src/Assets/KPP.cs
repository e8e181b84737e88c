/*
 * Copies the inspector maximum forward and backward speeds into Main at Start.
 */
using UnityEngine;

public class KPP : MonoBehaviour
{
    public float maxspeed;
    public float maxbackspeed;
    public void Start()
    {
        Main.Maxspeed = maxspeed;
        Main.Maxbackspeed = maxbackspeed;

    }

}
