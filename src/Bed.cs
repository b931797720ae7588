/*
 * Runs the bedside conversation. Pressing Q near the bed opens the panel, and a coroutine types
 * the current line one character at a time. When a line ends and choices are set, two options
 * appear; A/D or the arrow keys move the highlight, and Q or Return confirms. The first option
 * calls sleep, which sets the day flag and starts the fade. Two seconds later sleep2 moves the
 * shared clock to the next morning and flips the fade back. Escape, passing the last line, or
 * leaving the trigger all go through RemoveText, which resets the index and stops the typing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class Bed : MonoBehaviour
{
    public GameObject DialoguePanel; //dialogue UI to be enabled when player is close
    public GameObject arrow_choice1;
    public GameObject arrow_choice2;
    public GameObject fadeout_house;
    public string[] dialogue; // set options
    /// <summary>
    /// When not empty it needs at least two entries, because Typing reads choices[0] and
    /// choices[1]. results[0] is what is shown once the first option is picked.
    /// </summary>
    public string[] choices;
    public string[] results;
    int index;
    public TextMeshProUGUI dialogueText;
    public TextMeshProUGUI choice1;
    public TextMeshProUGUI choice2;
    private fadeout fade;
    public float wordSpeed;
    public bool playerIsClose;
    public bool choiceselect;
    public bool secondchoice;
    /// <summary>
    /// Static, so one value is shared by every Bed. It becomes true when typing starts and false
    /// only when a player leaves the trigger.
    /// </summary>
    public static bool IsInDialogue;
    /// <summary>
    /// Counts the characters typed so far of the current line. Reaching the line's length is how
    /// Typing knows the last character has gone out.
    /// </summary>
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
            // Typing switches both arrows on at the end of a line. This turns the second one off
            // again on the next frame, so the first option starts highlighted.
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
            // Confirming needs choiceselect, which Typing sets only after the last character. So Q
            // or Return pressed while a line is still typing never picks an option.
            if(Input.GetKeyDown(KeyCode.Q) && choiceselect == true || Input.GetKeyDown(KeyCode.Return) && choiceselect == true) 
            {  
                if(secondchoice == false)
                {
                    sleep();
                    dialogueText.text = results[0];
                    
                }
                else
                {
                    DialoguePanel.SetActive(false);
                }
                // Clearing both flags ends the choice, so later Q presses fall through to the line
                // handling below.
                choiceselect = secondchoice = false;
            }
        }

        if(Input.GetKeyDown(KeyCode.Q) && DialoguePanel.activeInHierarchy)
        {
            Debug.Log("Tango");
            // Q advances only once the whole line is on screen. For a line "Hi", the text after
            // one character is "H", the comparison fails, and the press is ignored.
            if(dialogueText.text == dialogue[index])
            {
                NextLine();
                Debug.Log("Lima");
            }
        }
        else if(Input.GetKeyDown(KeyCode.Q) && playerIsClose && !DialoguePanel.activeInHierarchy)
        {
            DialoguePanel.SetActive(true);
            StartCoroutine(Typing());
            Debug.Log("Sierra");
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
        // Stops the typing coroutine so no more letters are appended to the cleared text. It does
        // not cancel the Invoke scheduled in sleep1, so a sleep already started still completes.
        StopAllCoroutines();
    }
    /// <summary>
    /// Appends one character, then waits wordSpeed seconds. For example, a 6-character line with
    /// wordSpeed 0.05 shows its last character after five waits (0.25 s), and the choices appear in
    /// that same step.
    /// </summary>
    IEnumerator Typing()
    {
        IsInDialogue = true;
        wordcount = 0;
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
       // Stops one short of the end. With three lines, index 0 and 1 advance to the next line; at
       // index 2, RemoveText closes the panel and resets index to 0.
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
            Vector3 direction = Quaternion.Inverse(transform.rotation) * (other.transform.position - transform.position);
            bool right = direction.y > 1.0f;
            bool behind = direction.x > 1.0f;
            bool left = direction.y < 0.0f;
            bool front = direction.x < -0.2f;
            bool[] positions = { left, right, front, behind};
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.CompareTag("Nathan") || other.CompareTag("Leia"))
        {
            IsInDialogue = false;
            playerIsClose = false;
            RemoveText();
        }

    }
    /// <summary>
    /// Reached only through the first option. DayManager.bed is set before the fade begins.
    /// </summary>
    void sleep(){
        DayManager.bed = true;
        sleep1();
    }

    public void sleep1 () {
        fade = fadeout_house.GetComponent<fadeout> ();
        fade.FadeToLevel (1);
         
        // The two-second delay lets the fade play before the clock jumps. Invoke finds sleep2 by
        // its name string, so renaming that method silently stops this call.
        Invoke("sleep2", 2);
    }

    public void sleep2 () {
        Startxo.nextday();
        // FadeToLevel flips the animator flag, so this second call reverses the fade started in
        // sleep1.
        fade.FadeToLevel (1);
    }
    /// <summary>
    /// Logs each contact normal of a physical collision; it has no effect on the conversation.
    /// </summary>
    public void OnCollisionEnter2D(Collision2D other)
    {
        foreach (ContactPoint2D contact in other.contacts)
        {
            Debug.Log(contact.normal);
        }

    }
}
