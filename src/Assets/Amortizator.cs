/*
 * Copies the inspector-set front damping ratio, frequency and anchor into Main's static fields
 * when this component starts.
 */
using UnityEngine;

public class Amortizator : MonoBehaviour
{
    public float dampratio;
    public float frequency;
    public Vector2 frontanchor = new Vector2();


    void Start()
    {
        Main.Dampratio = dampratio;
        Main.Frequency = frequency;
        Main.frontanchor = frontanchor;

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
