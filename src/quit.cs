using UnityEngine;

public class quit : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Application.Quit does nothing in the editor, so only the log shows there.
    /// </summary>
    public void QuitGame() {
        Application.Quit();
        Debug.Log("Game is exiting");
    }
}
