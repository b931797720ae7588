/*
 * Shows the two tent info objects while a player is inside this trigger and hides them on exit.
 * Other tags change nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class tent_trigger : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject T_Tent;
    public GameObject T_Tent_1;
    private void Start()
    {
        // Off at start; the tent camera switch also hides them when the view changes.
        T_Tent.SetActive(false);
        T_Tent_1.SetActive(false);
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
                T_Tent.SetActive(true);
                T_Tent_1.SetActive(true);
        }
    }
    public void OnTriggerExit2D(Collider2D other)
    {
        Debug.Log("Triggered");
        if(other.tag == "Leia" || other.tag == "Nathan")
        {
                T_Tent.SetActive(false);
                T_Tent_1.SetActive(false);
        }
    }
}
