/*
 * Logs the surface normal of every contact point when a 2D collision begins.
 */
using UnityEngine;

public class random : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D other) {
        foreach(ContactPoint2D hit in other.contacts){
            Debug.Log(hit.normal);
        }
    }
}
