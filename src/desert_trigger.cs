/*
 * Shows the two desert info objects while a player is inside this trigger and hides them on exit.
 * Any other tag entering or leaving changes nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class desert_trigger : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject T_Desert_0;
    public GameObject T_desert_1;
    private void Start()
    {
        // Hidden at start so they stay off until the first entry; the desert camera switch also
        // turns them off when the view changes.
        T_Desert_0.SetActive(false);
        T_desert_1.SetActive(false);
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
                T_Desert_0.SetActive(true);
                T_desert_1.SetActive(true);
        }
    }
    public void OnTriggerExit2D(Collider2D other)
    {
        Debug.Log("Triggered");
        if(other.tag == "Leia" || other.tag == "Nathan")
        {
                T_Desert_0.SetActive(false);
                T_desert_1.SetActive(false);
        }
    }
}
