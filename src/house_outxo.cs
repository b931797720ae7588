/*
 * Leaves the house. Entering this trigger while holding S or the down arrow swaps the house camera
 * for the village camera, hides both exit info objects, and puts the active character at (9.9,
 * 0.4). No time is added to the clock on this trip.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class house_outxo : MonoBehaviour
{
    public GameObject House_Camera;
    public bool direction;
    public GameObject Village_Camera;
    public GameObject T_House_Out; //trigger for new map locations info
    public GameObject T_House_Out_2;
    public GameObject Leia;
    public GameObject Nathan;
    // Start is called before the first frame update
    private void Start()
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
            // The key is read only when the player enters, so holding it afterwards inside the
            // trigger does nothing.
            if(Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
            {
                House_Camera.SetActive(false);
                Village_Camera.SetActive(true);
                T_House_Out.SetActive(false);
                T_House_Out_2.SetActive(false);
                // Only one character is active after Startxo's start-up, so exactly one of these
                // branches normally runs.
                if(Nathan.active == true)
                {
                    Nathan.transform.position = new Vector3(9.9f, 0.4f, 0);
                }
                else if(Leia.active == true)
                {
                    Leia.transform.position = new Vector3(9.9f, 0.4f, 0);
                }
            }
        }
    }
}
