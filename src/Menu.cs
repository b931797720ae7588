/*
 * Runs the title-screen intro on timers. Start shows the credit texts, hides the
 * character-selection objects and schedules showmsg1 two seconds later. showmsg1 hides the menu
 * buttons and decorations, sets DayManager.dayx to 1, starts a fade and schedules showmsg2 after
 * two more seconds. showmsg2 brings the buttons back, hides the credits and fades again, reusing
 * the fadeout component that showmsg1 looked up.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;


public class Menu : MonoBehaviour
{   

    [SerializeField] private fadeout b;
    public Sprite charselect;


    // Declare Gameobjects
    public GameObject Loadbtn;
    public GameObject Quitbtn;
    public GameObject Newbtn;
    public GameObject txt1_enjoy;
    public GameObject txt1_madeby;
    public GameObject txt1_madefor;
    public GameObject Blooddrop;
    public GameObject Coin;
    public GameObject fadeout;
    public GameObject Title;
    public GameObject Lyuba_Select;
    public GameObject Nathan_Select;
    public GameObject name_female;
    public GameObject name_male;
    public GameObject Select_arrow;
    public GameObject time;
    void Start(){
        txt1_enjoy.SetActive(true);
        txt1_madeby.SetActive(true);
        txt1_madefor.SetActive(true);
        Lyuba_Select.SetActive(false);
        Select_arrow.SetActive(false);
        Nathan_Select.SetActive(false);
        name_female.SetActive(false);
        name_male.SetActive(false);
        time.SetActive(false);
        // Invoke finds the method by its string name, so renaming showmsg1 or showmsg2 silently
        // stops the sequence.
        Invoke("showmsg1",2.0f);
    }
    public void showmsg1() {
        // Hide buttons
        Loadbtn.SetActive(false);
        Newbtn.SetActive(false);
        Quitbtn.SetActive(false);
        Coin.SetActive(false);
        Blooddrop.SetActive(false);
        // A non-zero dayx is what lets AI start counting key presses into panic.
        DayManager.dayx = 1;
        Debug.Log("Echo");

        // Needs an active object tagged "fadeout" that carries the fadeout component.
        b = GameObject.FindGameObjectWithTag("fadeout").GetComponent<fadeout>();
        b.FadeToLevel(1);
        Invoke("showmsg2",2.0f);
    }
    public void showmsg2() {
        Debug.Log("Tango");
        Loadbtn.SetActive(true);
        Newbtn.SetActive(true);
        Quitbtn.SetActive(true);
        Coin.SetActive(true);
        Blooddrop.SetActive(true);
        txt1_enjoy.SetActive(false);
        txt1_madeby.SetActive(false);
        txt1_madefor.SetActive(false);
        // Relies on showmsg1 having run first to set b.
        b.FadeToLevel(1);
    }

  
    void Update() {
        
    }
    private void QuitGame() {
        Application.Quit();
        Debug.Log("Game is exiting");
    }
}
