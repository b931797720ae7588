using UnityEngine;

/// <summary>
/// Empty placeholder for day 4. DayManager only toggles its enabled flag.
/// </summary>
public class Day_4 : MonoBehaviour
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
