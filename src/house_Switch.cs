/*
 * Enters the house. Holding W or up while touching this trigger turns off Village_Camera, turns on
 * the object in Forest_Camera, and hides the house info object. It also moves the active character
 * to (0, 14.3) and adds thirty minutes to the shared clock.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class house_Switch : MonoBehaviour
{
    public GameObject Forest_Camera;
    public bool direction;
    public GameObject Village_Camera;
    public GameObject T_House; //trigger for new map locations info
    public GameObject Leia;
    public GameObject Nathan;
    // Start is called before the first frame update
    private void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Prints each contact point of a physical collision; the switch does not use it.
    /// </summary>
    public void OnCollisionEnter2D(Collision2D echo)
    {
        Debug.Log("Indigo");
        foreach (ContactPoint2D contact in echo.contacts)
        {
            print(contact.point);
        }
   }
    
    public void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("Triggered");
        if(other.tag == "Leia" || other.tag == "Nathan")
        {
            // Checked only on entry, so the key must already be held when the player reaches the
            // trigger.
            if(Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
            {
                Village_Camera.SetActive(false);
                Forest_Camera.SetActive(true);
                T_House.SetActive(false);
                if(Nathan.active == true)
                {
                    Nathan.transform.position = new Vector3(0, 14.3f, 0);
                }
                else if(Leia.active == true)
                {
                     Leia.transform.position = new Vector3(0, 14.3f, 0);
                }
                Startxo.timethirty();
            }
        }

        
        
    }
}
