using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// Switches from the forest camera to the desert camera when the trigger is entered while holding
/// right.
/// </summary>
public class Desert_Camera : MonoBehaviour
{
    public GameObject Desert_Cam;
    public bool direction;
    public GameObject Forest_Camera;
    public GameObject T_Desert_0; //trigger for new map locations info
    public GameObject T_desert_1;
    // Start is called before the first frame update
    private void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnCollisionEnter2D(Collision2D echo)
    {
   }
    
    public void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("Belo");
        if(other.tag == "Leia" || other.tag == "Nathan")
        {
            // The held key sets the direction; this trigger does not move the player.
            if(Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
            {
                Forest_Camera.SetActive(false);
                Desert_Cam.SetActive(true);
                T_Desert_0.SetActive(false);
                T_desert_1.SetActive(false);
                // The trip to the desert costs 30 minutes.
                Startxo.timethirty();
            }
        }
    }

}
