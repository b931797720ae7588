/*
 * Fetches one text prediction from a local HTTP service at startup and turns direction-key presses
 * into a shared panic score. Start launches the GetPrediction coroutine. It appends input_data to
 * the request path and, on success, stores the response body in output_data; otherwise it logs the
 * error. Update adds 0.1 to the static panic for each newly pressed WASD or arrow key, but only
 * once DayManager.dayx is non-zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking; 
using System.Net.Http;

public class AI : MonoBehaviour
{
    public static double panic;
    public static double buttons;
    public static double posdec;
    public static double negdec;
    public static double decspeed;
    public string input_data;

    public string output_data;
    IEnumerator GetPrediction() {
        
        using UnityWebRequest www = UnityWebRequest.Get("http://localhost:5000/prediction/" + input_data);
        yield return www.SendWebRequest();
        if(www.result != UnityWebRequest.Result.Success)
            {
                Debug.Log(www.error);
            }
            else
            {
                output_data = www.downloadHandler.text;
            }
    }

    private HttpClient client = new HttpClient();
    private string baseUrl = "http://localhost:5000";


    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(GetPrediction());
    }

    // Update is called once per frame
    void Update()
    {
        if (DayManager.dayx != 0) {
            // GetKeyDown is true only on the frame a key goes down, so holding a key counts once,
            // and several keys pressed in the same frame still add 0.1 in total.
            if ( (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.W)) 
                || (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.LeftArrow)||  Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.DownArrow))
            )
            {
                panic += 0.1;
            }
        }
    }
}
