/*
 * Moves the player from the village view to the forest view. Entering this trigger while holding D
 * or the right arrow swaps the active camera, hides both location-info objects, teleports the
 * visible character to the forest entry point, and adds thirty minutes to the shared clock.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class camera_switch : MonoBehaviour
{
    public GameObject Forest_Camera;
    public bool direction;
    public GameObject Village_Camera;
    public GameObject T_Forest; //trigger for new map locations info
    public GameObject T_Village;
    public GameObject Leia;
    public GameObject Nathan;
    private void Start()
    {
    }
    void Update()
    {
    }

    /// <summary>
    /// Prints each contact point of a physical collision; this is not part of the switch.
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
            // The key is read only at the moment of entry, so a player who walks in without
            // holding it must leave and re-enter.
            if(Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
            {
                Village_Camera.SetActive(false);
                Forest_Camera.SetActive(true);
                T_Forest.SetActive(false);
                T_Village.SetActive(false);
                // Startxo hides one character at start, so this moves whichever one is still
                // active.
                if(Nathan.active == true)
                {
                    Nathan.transform.position = new Vector3(22.18f, -0.86f, 0);
                }
                else if(Leia.active == true)
                {
                     Leia.transform.position = new Vector3(22.18f, -0.86f, 0);
                }
                Startxo.timethirty();
            }
        }
    }
    

}
