/*
 * Shows the village info object while a player is inside this trigger and hides it on exit. Other
 * tags have no effect.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class village_trigger : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject T_Village;
    public GameObject Welcome_Menu;
    private void Start()
    {
        // Off at start, so it shows only after a player first enters; both forest switches also
        // hide it.
        T_Village.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }



    public void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("Triggered");
        if(other.tag == "Leia" || other.tag == "Nathan")
        {
                T_Village.SetActive(true);
        }
    }
    public void OnTriggerExit2D(Collider2D other)
    {
        Debug.Log("Triggered");
        if(other.tag == "Leia" || other.tag == "Nathan")
        {
                T_Village.SetActive(false);
        }
   }
}
