/*
 * Types a narrator line into a TextMeshPro label one character at a time, pausing wordSpeed
 * seconds after each character. Typing always reads Narrator_texts[day], and day is only ever set
 * to 0 in this class.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class narrator_txt : MonoBehaviour
{   
    public string[] Narrator_texts;
    public TextMeshProUGUI Narrator_txt;
    public float wordSpeed;
    private int index;
    private int day;
    // Start is called before the first frame update
    void Start()
    {
        day = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }
     private IEnumerator Typing() {
        foreach (char letter in Narrator_texts[day].ToCharArray()) {
            Debug.Log(letter);
            Narrator_txt.text += letter;
            yield return new WaitForSeconds(wordSpeed);
        }
        
    }
    private void OnEnable() {
        Debug.Log(Narrator_texts[0]);
        // index only caps how many enables start typing: with three texts, the first two enables
        // type and later ones do nothing.
        if(index < Narrator_texts.Length - 1){
            index++;
            Narrator_txt.text = "";
            StartCoroutine(Typing());
        }
    }
}
