/*
 * Shows the two house-exit info objects while a player is inside this trigger and hides them when
 * the player leaves. Other tags have no effect.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class house_out_trigger : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject T_House_Out;
    public GameObject T_House_Out_2;
    private void Start()
    {
        // Off at start; the house exit switch also turns them off, so they can disappear while the
        // player is still inside.
        T_House_Out.SetActive(false);
        T_House_Out_2.SetActive(false);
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
                T_House_Out.SetActive(true);
                T_House_Out_2.SetActive(true);
        }
    }
    public void OnTriggerExit2D(Collider2D other)
    {
        Debug.Log("Triggered");
        if(other.tag == "Leia" || other.tag == "Nathan")
        {
                T_House_Out.SetActive(false);
                T_House_Out_2.SetActive(false);
        }
   }
}
