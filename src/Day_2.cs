using UnityEngine;

/// <summary>
/// Empty placeholder for day 2. DayManager only toggles its enabled flag.
/// </summary>
public class Day_2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
