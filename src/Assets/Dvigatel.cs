/*
 * Publishes the inspector-set acceleration to the static Main.Acceleration at Start.
 */
using UnityEngine;

public class Dvigatel : MonoBehaviour
{
    public float acceleration;
    public void Start()
    {
        Main.Acceleration = acceleration;

    }

}
