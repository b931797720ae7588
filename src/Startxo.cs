/*
 * Keeps the shared game clock and the start-up state of the scene. Start shows only the village
 * camera, hides one character and the other's flower object according to selected, and caches the
 * on-screen time label. Other scripts move the static time forward through timethirty, timesixty
 * and nextday, and each rewrites that label. Update shows Canvas_Panel once the time of day
 * reaches the evening limit, and toggles the menu on Escape.
 */
using System;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using System.Globalization;
using Debug = UnityEngine.Debug;

public class Startxo : MonoBehaviour
{
    // Start is called before the first frame update

    public GameObject Desert_Cam;
    public GameObject Forest_Camera;
    public GameObject House_Camera;
    public GameObject Tent_Cam;
    public GameObject Village_Camera;
    public GameObject Nathan_Flower;
    public GameObject Leia_Flower;
    public GameObject Nathan;
    public GameObject Leia;
    public GameObject Canvas_Panel;
    public GameObject menux;
    public GameObject savebtn;
    public GameObject loadbtn;
    /// <summary>
    /// Static, so every scene script reads and moves the same clock. Update looks only at its time
    /// of day.
    /// </summary>
    public static DateTime time = new DateTime(2023, 12, 1, 10, 0, 10);
   /// <summary>
   /// At 18:00:10 of the day in play Update shows Canvas_Panel, so after sixteen 30-minute trips
   /// the day ends.
   /// </summary>
   private static DateTime final = new DateTime(2023,  12, 1, 18, 0, 10);
    public static TextMeshProUGUI timetext;
    public static bool selected;
    public static int[] AIdata;
    public static string mapx;
    

    

    void Start()
    {
        DayManager.bed = true;
         // Finds the label by object name, so a scene object named exactly timetext with a
         // TextMeshProUGUI component must exist, or this line throws.
         timetext=GameObject.Find("timetext").GetComponent<TextMeshProUGUI>();
          // Set true just before the check below, so Start takes the second branch.
          selected = true;
        Canvas_Panel.SetActive(false);
       Desert_Cam.SetActive(false);
       Forest_Camera.SetActive(false);
       House_Camera.SetActive(false);
       Tent_Cam.SetActive(false);
       Village_Camera.SetActive(true);
        if(selected == false)
        {
            Nathan.SetActive(false);
            Leia_Flower.SetActive(false);
        }
        else if(selected == true)
        {
            Leia.SetActive(false);
            Nathan_Flower.SetActive(false);
        }
        Village_Camera.GetComponent<AudioListener>().enabled = false;
        Village_Camera.GetComponent<AudioSource>().enabled = false;
    }
     
    public static void timethirty(){
    
        time = time.AddMinutes(30);
        // For example, day "05" trims to "5" and parses to 5. The label then reads like "10:30
        // AM<br> Day 5", where <br> is a TextMeshPro line break.
        int dayx = int.Parse(time.ToString("dd").TrimStart('0'));
        timetext.text = time.ToString("t", CultureInfo.GetCultureInfo("en-US")) + "<br> Day " + dayx;
    }

    public static void timesixty(){
    
        time = time.AddHours(1);
        int dayx = int.Parse(time.ToString("dd").TrimStart('0'));
        timetext.text = time.ToString("t", CultureInfo.GetCultureInfo("en-US"))+ "<br> Day " + dayx;
    }

    public static void nextday() {
    
        // Builds the next morning at 10:00:10 from DayManager.dayx rather than from time. So dayx
        // 3 gives day 4, whatever hour the clock showed.
        time = new DateTime(2023, 12, DayManager.dayx + 1, 10, 0, 10);
        int dayx = int.Parse(time.ToString("dd").TrimStart('0'));
        // The new day is the day in play: DayManager enables its script, and saves store it.
        DayManager.dayx = dayx;
        DayManager.bed = true;
        UnityEngine.Debug.Log(dayx);
        timetext.text = time.ToString("t", CultureInfo.GetCultureInfo("en-US"))+ "<br> Day " + dayx;
    }
    // Update is called once per frame
    
    void Update()
    {
        // Compares time of day only, so on any day the panel appears from 18:00:10 onward. It is
        // set active again every frame until nextday resets the clock.
        if(time.TimeOfDay >= final.TimeOfDay)
        {
            Canvas_Panel.SetActive(true);
            if(selected == false)
            {
                Leia.SetActive(false);
            }
            else if(selected == true)
            {
                Nathan.SetActive(false);
            }
        }

        // The else-if keeps one press to one toggle. The same Escape press also reaches the
        // dialogue scripts, which close their panels.
        if(Input.GetKeyDown(KeyCode.Escape) && menux.activeSelf == true)
        {
            menux.SetActive(false);
        }
        else if(Input.GetKeyDown(KeyCode.Escape) && menux.activeSelf == false)
        {
            menux.SetActive(true);
        }
        

    }

    internal static void RunFlaskApp(string[] args)
    {
        // The path is wrapped in quotes so a data path containing spaces stays a single argument
        // to python.
        string appPath = "\"" + Application.dataPath + "/Scripts/flask/app.py\"";
        ProcessStartInfo startInfo = new ProcessStartInfo()
        {
            FileName = "python",
            Arguments = appPath,
            UseShellExecute = false,
            RedirectStandardOutput = true,
            CreateNoWindow = true
        };
        using Process process = new Process() { StartInfo = startInfo };
        process.Start();
        // The output is read to its end, so a full pipe does not stop python.
        process.StandardOutput.ReadToEnd();
        // Waiting after the read blocks the calling thread until python has exited; on Unity's
        // main thread the game stops updating meanwhile.
        process.WaitForExit();
    }

}
