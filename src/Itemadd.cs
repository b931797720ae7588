using System.Diagnostics;
using UnityEngine;
using TMPro;

/// <summary>
/// Pickup that adds an item and shows a message when Q is pressed nearby.
/// </summary>
public class Itemadd : MonoBehaviour
{
    // Start is called before the first frame update
    public string[] data; // set options
    public bool playerIsClose;
    public float wordSpeed;
    public TextMeshProUGUI dialogueText;
    public GameObject DialoguePanel;
    public GameObject arrow1;
    public GameObject arrow2;
    public GameObject choice1;
    public GameObject choice2;
    public GameObject Dialogueimg;
    public Inventory inv;
    int index;
    void Start()
    {}

    // Update is called once per frame
    void Update()
    {
       // Only opens while the panel is closed; once taken, the item is switched off below, so it
       // is added once.
       if(Input.GetKeyDown(KeyCode.Q) && playerIsClose && !DialoguePanel.activeInHierarchy)
        {
            UnityEngine.Debug.Log("inventory");
            DialoguePanel.SetActive(true);
            // data[0] must be an integer item id and data[1] the message, or parsing fails.
            inv.AddItem(int.Parse(data[0]));
            enabled = false;
            dialogueText.text = data[1];
            // Hides the portrait and answer widgets left over from the talking dialogue.
            Dialogueimg.SetActive(false);
            arrow1.SetActive(false);
            arrow2.SetActive(false);
            choice2.SetActive(false);
            choice1.SetActive(false);
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Nathan") || other.CompareTag("Leia"))
        {
            playerIsClose = true;
        }
    }
    /// <summary>
    /// Any collider leaving closes the panel, not only the players.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
            playerIsClose = false;
            DialoguePanel.SetActive(false);
    }
}
