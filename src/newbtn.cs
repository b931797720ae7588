/*
 * Switches the title screen to character selection. NewGame hides the load, new and quit buttons
 * and the coin and blood-drop decorations. It swaps the Title image to the charselect sprite and
 * shows both character portraits, their name labels and the selection arrow. It only toggles
 * objects assigned in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;


public class newbtn : MonoBehaviour
{   
    
    public Sprite charselect;
    // Declare Gameobjects
    public GameObject Loadbtn;
    public GameObject Quitbtn;
    public GameObject Newbtn;
    public GameObject Blooddrop;
    public GameObject Coin;
    public GameObject fadeout;
    public GameObject Title;
    public GameObject Lyuba_Select;
    public GameObject Nathan_Select;
    public GameObject name_female;
    public GameObject name_male;
    public GameObject Select_arrow;
    public void NewGame() {

        // Hide buttons
        Loadbtn.SetActive(false);
        Newbtn.SetActive(false);
        Quitbtn.SetActive(false);
        Coin.SetActive(false);
        Blooddrop.SetActive(false);
        // Requires Title to carry a UI Image component.
        Title.GetComponent<Image>().sprite = charselect;
        Lyuba_Select.SetActive(true);
        Nathan_Select.SetActive(true);
        name_female.SetActive(true);
        name_male.SetActive(true);
        Select_arrow.SetActive(true);
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
