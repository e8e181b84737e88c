using UnityEngine;

public class Garagscript : MonoBehaviour
{
    public Vector2 garagplace = new Vector2();
    // Start is called before the first frame update
    void Start()
    {
        // Start copies this inspector position into a static field on Main.
        Main.garagplace = garagplace;
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
