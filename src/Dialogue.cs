/*
 * Drives a character conversation. Q near the character clears the text, opens the panel with the
 * character's portrait, and starts a coroutine that types the current line letter by letter. When
 * a line finishes and choices are set, two options appear. A/D or the arrows move the highlight,
 * and Q or Return confirms: the first option shows results[0], the second closes the panel.
 * Entering the trigger turns the character's sprite toward the player. Leaving the trigger,
 * Escape, or passing the last line all reset through RemoveText.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;
using System.Diagnostics;

public class Dialogue : MonoBehaviour
{
    public GameObject DialoguePanel; //dialogue UI to be enabled when player is close
    public GameObject arrow_choice1;
    public GameObject arrow_choice2;
    
    /// <summary>
    /// Arrays saved in the inspector replace these default sizes. Left at six entries, choices is
    /// not empty, so the two-option flow in Update and Typing is active.
    /// </summary>
    public string[] dialogue = new string[10]; // set options
    public string[] choices = new string[6]; // set options
    public string[] results = new string[10]; // set options
    public TextMeshProUGUI dialogueText;
    public TextMeshProUGUI choice1;
    public TextMeshProUGUI choice2;
    
    int index;
    public GameObject contbutton;
    public float wordSpeed;
    public bool playerIsClose;
    public bool choiceselect;
    public bool secondchoice;

        // Appearance
    public Sprite Charsprite;
    public Sprite[] faces; // Array of faces rotated
    public GameObject Dialogueimg; 

    

    /// <summary>
    /// Static, so it is shared by every Dialogue instance but kept separate from the Bed flag of
    /// the same name.
    /// </summary>
    public static bool IsInDialogue;
   
    public SpriteRenderer spriteRenderer;
    /// <summary>
    /// Indexed in the order left, right, front, behind by OnTriggerEnter2D, so it needs at least
    /// four sprites.
    /// </summary>
    public Sprite[] newsprite;
    int wordcount;
    void Start()
    {
        dialogueText.text = "";
    }
    // Update is called once per frame
    void Update()
    {
        if(choices.Length != 0)
        {
            // Typing turns both arrows on when a line ends; this keeps only the first highlighted
            // until the player moves right.
            if(choiceselect == true && secondchoice == false)
            {
                arrow_choice1.SetActive(true);
                arrow_choice2.SetActive(false);
            }
            if(Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow))
            {
                if(choiceselect == true)
                {
                    arrow_choice1.SetActive(false);
                    arrow_choice2.SetActive(true);
                    secondchoice = true;
                }
            }
            if(Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.LeftArrow))
            {
                if(choiceselect == true)
                {
                    arrow_choice1.SetActive(true);
                    arrow_choice2.SetActive(false);
                    secondchoice = false;
                }
            }
            if(Input.GetKeyDown(KeyCode.Q) && choiceselect == true || Input.GetKeyDown(KeyCode.Return) && choiceselect == true) 
            {  
                if(secondchoice == false)
                {
                    dialogueText.text = results[0];
                    
                }
                else
                {
                    DialoguePanel.SetActive(false);
                }
                choiceselect = secondchoice = false;
            }
        }
        // With the panel open, Q only logs here; Update itself never moves to another line,
        // NextLine does that.
        if(Input.GetKeyDown(KeyCode.Q) && DialoguePanel.activeInHierarchy)
        {
            Debug.Log("Tango");
        }
        if(Input.GetKeyDown(KeyCode.Q) && playerIsClose && !DialoguePanel.activeInHierarchy)
        {
            // Cleared first because Typing appends to whatever text is already shown.
            dialogueText.text = "";
            DialoguePanel.SetActive(true);
            StartCoroutine(Typing());
            Debug.Log("Sierra");
            Dialogueimg.SetActive(true);
            // Needs an Image component on Dialogueimg; the portrait is set again each time the
            // panel opens.
            Dialogueimg.GetComponent<Image>().sprite = Charsprite;
        }

        if(Input.GetKeyDown(KeyCode.Escape)) 
        {
            RemoveText();
            
        }
    }

    public void RemoveText()
    {
        dialogueText.text = "";
        index = 0;
        DialoguePanel.SetActive(false);
        StopAllCoroutines();
    }
    IEnumerator Typing()
    {
        IsInDialogue = true;
        wordcount = 0;
        // Each character is followed by a wait of wordSpeed seconds. When wordcount reaches the
        // line length, the choice labels are filled and choiceselect is set in that step.
        foreach(char letter in dialogue[index].ToCharArray())
        {   
             
            wordcount = wordcount + 1;
            dialogueText.text += letter;
            if(choices.Length == 0)
            {
                  arrow_choice1.SetActive(false);
                  arrow_choice2.SetActive(false);
                  secondchoice = false;
            }
            if(wordcount == dialogue[index].Length && choices.Length != 0){
                  choice1.text = "";
                  choice2.text = "";
                  choice1.gameObject.SetActive(true);
                  choice2.gameObject.SetActive(true);

                  arrow_choice1.SetActive(true);
                  arrow_choice2.SetActive(true);

                  choice1.text = choices[0];
                  choice2.text = choices[1];

                  Debug.Log(choices[0]);

                  choiceselect = true;
                  Debug.Log(choices.Length); 
            }
            yield return new WaitForSeconds(wordSpeed);
        }

     
    }
    public void NextLine()
    {
        Debug.Log("Indigo");
       // With ten lines, index 9 is the last, so a call there closes the panel and sets index back
       // to 0 instead of reading past the array.
       if(index < dialogue.Length - 1)
        {
            index++;
            dialogueText.text = "";
            StartCoroutine(Typing());
        }
        else
        {
           RemoveText();
        }
        
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Nathan") || other.CompareTag("Leia"))
        {
            playerIsClose = true;
            // Rotating by the inverse of this object's rotation gives the player's offset along
            // the character's own axes, so the checks below still hold if the character is
            // rotated.
            Vector3 direction = Quaternion.Inverse(transform.rotation) * (other.transform.position - transform.position);
            bool right = direction.y > 1.0f;
            bool behind = direction.x > 1.0f;
            bool left = direction.y < 0.0f;
            bool front = direction.x < -0.2f;
            bool[] positions = { left, right, front, behind};
            // Later true flags overwrite earlier ones, so behind wins over front, front over
            // right, and right over left. For example, offset (1.5, -0.5) makes left and behind
            // true and ends on newsprite[3]. For offset (0.5, 0.5) no flag is true and the sprite
            // stays as it was.
            if(choices.Length != 0)
            {
                for (int i = 0; i < positions.Length; i++)
                {
                    if (positions[i])
                    {
                        spriteRenderer.sprite = newsprite[i];
                    }
                }
            }
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        
        if (other.CompareTag("Nathan") || other.CompareTag("Leia"))
        {
            // Leaving resets the shared flag and closes the panel, even in the middle of a line.
            IsInDialogue = false;
            playerIsClose = false;
            RemoveText();
        }

    }
    /// <summary>
    /// Only logs the contact normals of a physical collision.
    /// </summary>
    public void OnCollisionEnter2D(Collision2D other)
    {
        foreach (ContactPoint2D contact in other.contacts)
        {
            Debug.Log(contact.normal);
        }

    }
}
