/*
 * Turns on the assigned camera's GlitchEffect component when the player enters the trigger and
 * turns it off two seconds after the player leaves.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class colisorGlitch : MonoBehaviour
{

    public GameObject camGlitch;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            camGlitch.GetComponent<GlitchEffect>().enabled = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            // If the player comes back within those two seconds, the effect is re-enabled, but the
            // pending coroutine still turns it off.
            StartCoroutine(Tmp());

        }
    }

    IEnumerator Tmp()
    {
        yield return new WaitForSeconds(2f);
        camGlitch.GetComponent<GlitchEffect>().enabled = false;
    }
}
