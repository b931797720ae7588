/*
 * Holds no behaviour: Start and Update are both empty.
 */
using UnityEngine;

public class house_out : MonoBehaviour
{
       private void Start() 
    {
    }

    private void Update() {
        
    }
}
