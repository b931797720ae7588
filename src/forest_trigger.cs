/*
 * Shows the forest info object while a player is inside this trigger and hides it on exit; other
 * tags leave it unchanged.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class forest_trigger : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject T_Forest;
    private void Start()
    {
        // Off at start, so it appears only after a player first enters. The village-to-forest
        // switch also hides it.
        T_Forest.SetActive(false);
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
                T_Forest.SetActive(true);
        }
    }
    public void OnTriggerExit2D(Collider2D other)
    {
        Debug.Log("Triggered");
        if(other.tag == "Leia" || other.tag == "Nathan")
        {
                T_Forest.SetActive(false);
        }
   }
}
