/*
 * Hides Menu; public and parameterless, so a UI button's click event can call close.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;


public class closemenu : MonoBehaviour
{
    public GameObject Menu;

    public void close ()
    {
        Menu.SetActive (false);
    }
}
