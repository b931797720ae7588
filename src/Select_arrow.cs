/*
 * Drives a two-option start menu: left and right keys move this arrow's RectTransform between two
 * anchored positions and record the choice in Startxo.selected, and Return starts the game with
 * the chosen character. Return starts the fade, then calls set_bg one second later, which
 * schedules set_village three seconds after that, so the village camera and time object appear
 * about four seconds after the press.
 */
using UnityEngine;
using System;
using Random = System.Random;


public class Select_arrow : MonoBehaviour
{
    public GameObject Village_Camera;
    public GameObject Welcome_Menu;
    public GameObject Black_BG;
    public GameObject Narrator_Txt;
    public GameObject Leia;
    public GameObject Nathan;
    public GameObject Nathan_Flower;
    public GameObject Leia_Flower;
    public GameObject time;
    private RectTransform m_RectTransform;
    fadeout fade;
    
    void Start()
    {
        m_RectTransform = GetComponent<RectTransform>();                        
    }
    public void set_bg() {
        Black_BG.SetActive(true);
        Narrator_Txt.SetActive(true);
        // Invoke looks up the method by name, so renaming set_village silently breaks this chain.
        Invoke("set_village", 3);
    }
    public void set_village() {
        
        Village_Camera.SetActive(true);
        Welcome_Menu.SetActive(false);
        time.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {   
         if(Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
        {
            m_RectTransform.anchoredPosition = new Vector3(73f, -146, 1f);
            Debug.Log("Sierra");
            Startxo.selected = false;
        }
        // This check runs after the right-key check, so holding both directions leaves the arrow
        // on the left and selected true.
        if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
        {
            m_RectTransform.anchoredPosition = new Vector3(-415f, -142, 0f);
            Debug.Log("Hera");
            Startxo.selected = true;
        }
        // GetKeyDown is true only on the frame of the press, unlike the held-key checks above.
        if (Input.GetKeyDown(KeyCode.Return))
        {   
            Debug.Log("Scera");
            fade = GameObject.FindGameObjectWithTag("fadeout").GetComponent<fadeout>();
            fade.FadeToLevel(1);    
            Invoke("set_bg", 1);
            
            // False picks Nathan and shows Leia's flower, while true picks Leia and shows Nathan's
            // flower; both place the character at the same spawn point.
            if (Startxo.selected == false)
            {
                Leia.SetActive(false);
                Nathan_Flower.SetActive(false);
                Nathan.SetActive(true);
                Nathan.GetComponent<Transform>().position = new Vector2(8.47f, -2.02f);
                Leia_Flower.SetActive(true);
                Village_Camera.GetComponent<AudioListener>().enabled = true; 
            }
            else if (Startxo.selected == true)
            {
                Nathan.SetActive(false);
                Leia_Flower.SetActive(false);
                Leia.SetActive(true);
                Leia.GetComponent<Transform>().position = new Vector2(8.47f, -2.02f);
                Nathan_Flower.SetActive(true);
                Village_Camera.GetComponent<AudioListener>().enabled = true; 
                
                    
            }
               
           
             
        }
    }
}
