/*
 * Enters the tent from the desert. Start hides the tent camera. Entering this trigger while
 * holding W or up swaps the desert camera for the tent camera, hides both tent info objects, moves
 * the active character to (70, 14), and adds thirty minutes to the clock.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class tent_camera : MonoBehaviour
{
    public GameObject Tent_Cam;
    public bool direction;
    public GameObject Desert_Cam;
    public GameObject T_Tent; //trigger for new map locations info
    public GameObject T_Tent_1;
    public GameObject Leia;
    public GameObject Nathan;
    // Start is called before the first frame update
    private void Start()
    {
        // Hidden at start so the tent view appears only after this switch fires.
        Tent_Cam.SetActive(false);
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
        Debug.Log("Sico");
        if(other.tag == "Leia" || other.tag == "Nathan")
        {
            // Read only at entry, so the player must already be holding W or up when touching the
            // trigger.
            if(Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
            {
                Desert_Cam.SetActive(false);
                Tent_Cam.SetActive(true);
                T_Tent.SetActive(false);
                T_Tent_1.SetActive(false);
                if(Nathan.active == true)
                {
                    Nathan.transform.position = new Vector3(70f, 14f, 0);
                }
                else if(Leia.active == true)
                {
                    Leia.transform.position = new Vector3(70f, 14f, 0);
                }
                Startxo.timethirty();
            }
        }
    }

}
