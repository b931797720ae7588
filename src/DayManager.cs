/*
 * Enables the day script that matches dayx on the Day object once bed is set. Update enables the
 * component named MyScriptNames[dayx], disables every other Day_ entry, and then clears bed so the
 * swap runs once per request.
 */
using UnityEngine;

public class DayManager : MonoBehaviour
{

    string[] MyScriptNames = new string[]{"0","Day_1","Day_2","Day_3","Day_4","Day_5"};
    public GameObject Day;
    public static int dayx;
    public static bool bed;


    // Update is called once per frame
    void Update()
    {
        if (dayx != 0 && bed == true) {
            Debug.Log("asdasdasd");
            (Day.GetComponent(MyScriptNames[dayx]) as MonoBehaviour).enabled = true;
            for (int i = 1; i < MyScriptNames.Length; i++) {
                if (dayx != i) {
                    (Day.GetComponent(MyScriptNames[i]) as MonoBehaviour).enabled = false;
                }
            }
            bed = false;
        }
    }

   
}
