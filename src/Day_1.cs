/*
 * Fills the Dialogue components of the day-one characters each time this component is enabled, for
 * example when DayManager switches to day 1. OnEnable builds a map from character name to three
 * string arrays (dialogue, choices, results). It then writes each string into the same-named array
 * on the Dialogue component of the scene object whose name equals the character key. It needs
 * active objects named Bella, Zmiter, Dog, Witch and Merchant, each with a Dialogue component
 * whose arrays are at least as long as the lists here.
 */
using System.Collections.Generic;
using UnityEngine;

public class Day_1 : MonoBehaviour
{
    void OnEnable() {
        Debug.Log("ecsx");
        var i = 0;
        
        // The outer key is the scene object's name; the inner keys are matched as plain strings
        // against dialogue, choices and results in the loop below.
        Dictionary<string, Dictionary<string,string[]>> dialogues = new Dictionary<string, Dictionary<string, string[]>>();
        dialogues.Add("Bella", new Dictionary<string, string[]>());
        dialogues.Add("Zmiter", new Dictionary<string, string[]>());
        dialogues.Add("Dog", new Dictionary<string, string[]>());
        dialogues.Add("Witch", new Dictionary<string, string[]>());
        dialogues.Add("Merchant", new Dictionary<string, string[]>());        
        

        // Bella's dialogue
        dialogues["Bella"].Add("dialogue", new string[] {"Good morning!"});
        // choices has two entries while results has one, so the target arrays are filled to
        // different lengths.
        dialogues["Bella"].Add("choices", new string[] {"Greet", "Leave"});
        dialogues["Bella"].Add("results", new string[] {"Nice Day, isn't it?"});

        // Witch's dialogue
        dialogues["Witch"].Add("dialogue", new string[] {"What do you want? I'm busy."});
        dialogues["Witch"].Add("choices", new string[] {"Insult", "Leave"});
        dialogues["Witch"].Add("results", new string[] {"Do you WANT me to turn you to a frog?"});

        // Zmiter's dialogue
        dialogues["Zmiter"].Add("dialogue", new string[] {"Spare a coin, please?"});
        dialogues["Zmiter"].Add("choices", new string[] {"Give Coin", "Leave"});
        dialogues["Zmiter"].Add("results", new string[] {"Thank you so much!"});

        // Merchant's dialogue
        dialogues["Merchant"].Add("dialogue", new string[] {"Hello fellow trader!"});
        dialogues["Merchant"].Add("choices", new string[] {"Who are you?", "Leave"});
        dialogues["Merchant"].Add("results", new string[] {"Just a merchant looking to sell you what you need."});

        // Dogs dialogue
        dialogues["Dog"].Add("dialogue", new string[] {"Woof."});
        dialogues["Dog"].Add("choices", new string[] {"Pet", "Leave"});
        dialogues["Dog"].Add("results", new string[] {"Woof!"});

         


        foreach (KeyValuePair<string, Dictionary<string,string[]>> character in dialogues){
            var characterName = character.Key;
            
            foreach(KeyValuePair<string, string[]> entry in character.Value){
                
                var key = entry.Key;
                string[] strings = entry.Value;
                
                Debug.Log("key equals:" + key);
                
                    
                    // Reset for every inner entry so each array is written from slot 0.
                    i = 0;
                    
                    // For Loop
                    foreach (var item in strings){
                        Debug.Log("for loop");
                        
                        Debug.Log("log it");
                        if (key == "dialogue"){
                            // GameObject.Find runs again for every string and matches the exact
                            // name, so a missing or inactive object makes the GetComponent call
                            // fail here.
                            GameObject.Find(characterName).GetComponent<Dialogue>().dialogue[i] = item;
                        }
                        else if (key == "choices"){
                            Debug.Log("log it");
                            GameObject.Find(characterName).GetComponent<Dialogue>().choices[i] = item;
                        }
                        else if (key == "results"){
                            GameObject.Find(characterName).GetComponent<Dialogue>().results[i] = item;
                        }
                        Debug.Log(strings.Length);
                        // The check comes before the increment, so i is at most strings.Length - 1
                        // here and the else branch runs for each item; for {"Greet", "Leave"}, i
                        // goes 0 then 1, and choices[0] and choices[1] are written.
                        if (i == strings.Length){
                            i = 0;
                        }
                        else {
                            i++;
                        }
                        
                        
                        
                    }
            }

        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
