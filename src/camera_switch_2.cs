/*
 * Reverses the forest switch. Entering while holding A or the left arrow shows the village camera,
 * hides the forest camera and both info objects, and places the active character on the village
 * side. Unlike the forward trip, it leaves the clock unchanged.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class camera_switch_2 : MonoBehaviour
{
    public GameObject Forest_Camera;
    public GameObject T_Forest;
    public GameObject T_Village;
    public GameObject Village_Camera;
    public GameObject Leia;
    public GameObject Nathan;
    private void Start()
    {
    }
    void Update()
    {
    }
    
    public void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("Triggered");
        if(other.tag == "Leia" || other.tag == "Nathan")
        {
            // Read only on entry, like the forward switch, so the key must already be held when
            // the player touches the trigger.
            if(Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
            {
                T_Forest.SetActive(false);
                T_Village.SetActive(false);
                Village_Camera.SetActive(true);
                Forest_Camera.SetActive(false);
                if(Nathan.active == true)
                {
                    Nathan.transform.position = new Vector3(19.52f, -0.93f, 0);
                }
                else if(Leia.active == true)
                {
                    Leia.transform.position = new Vector3(19.52f, -0.93f,0);
                }
            }
        }
    }
}
