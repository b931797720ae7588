/*
 * Toggles the animator's fadeout flag. Each FadeToLevel call flips it, so two calls in a row play
 * the fade and then reverse it.
 */
using UnityEngine;

public class fadeout : MonoBehaviour {

    public Animator animator;
    private int levelToLoad;

    // Update is called once per frame
    void Update () {}

    public void FadeToLevel(int levelIndex)
    {
        // Reads the current value first so the new value is always its opposite.
        bool state = animator.GetBool ("fadeout");
        animator.SetBool("fadeout", !state);
        UnityEngine.Debug.Log ("fadeouttrig");
    }

    public void OnFadeComplete(){}
}
