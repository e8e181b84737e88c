/*
 * Copies the inspector-set back damping ratio, frequency and anchor into Main's static fields at
 * Start, for other code to read.
 */
using UnityEngine;

public class AmortizatorBack : MonoBehaviour
{
    public float dampratioBack;
    public float frequencyBack;
    public Vector2 backanchor = new Vector2();
    void Start()
    {
        Main.DampratioBack = dampratioBack;
        Main.FrequencyBack = frequencyBack;
        Main.backanchor = backanchor;

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
