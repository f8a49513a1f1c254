/*
 * Runs a drinking sequence once the player presses E inside the trigger. The press fades the
 * screen, enables motion blur, freezes the controller, disables colisor and starts tmp. tmp gives
 * control back after 1 s. Then, counted from the press, it shows mulher at 31 s, the loser effect
 * and drunk sound at 61 s, and the fade-out panel at 91 s. At 93 s it removes the blur and
 * deactivates pivoLoser.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Characters.FirstPerson;
public class beberVinho : MonoBehaviour
{
    public GameObject panelFade, PanelFadeOut;
    public GameObject camefect,canvasInteract,play,somBebado,pivoSomBebe,mulher,efeitoLoser, pivoLoser;
    public BoxCollider colisor;
    bool interac;
    // Start is called before the first frame update
    void Start()
    {
        // Blur starts off and is on only between the key press and the end of tmp.
        camefect.GetComponent<MotionBlur2>().enabled = false;
        canvasInteract.SetActive(false);
        somBebado.SetActive(false);
        mulher.SetActive(false);
        efeitoLoser.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.E) && interac)
        {
            panelFade.SetActive(true);
            camefect.GetComponent<MotionBlur2>().enabled = true;
            play.GetComponent<FirstPersonController>().enabled = false;
            colisor.enabled = false;
            StartCoroutine(tmp());
            // Cleared at once because GetKey stays true while E is held; otherwise tmp would start
            // again on the next frame.
            interac = false;
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
           interac = true;
            canvasInteract.SetActive(true);
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            interac = false;
            canvasInteract.SetActive(false);
        }
    }
    IEnumerator tmp()
    {
        yield return new WaitForSeconds(1);
        // Cleared here so the prompt hides even while the player stays in the trigger.
        interac = false;
        canvasInteract.SetActive(false);
        play.GetComponent<FirstPersonController>().enabled = true;
        // Waits add up from the key press: 1 + 30 puts mulher at 31 s.
        yield return new WaitForSeconds(30);
        mulher.SetActive(true);
        yield return new WaitForSeconds(30);
        efeitoLoser.SetActive(true);
        somBebado.SetActive(true);
        
        yield return new WaitForSeconds(30);
        PanelFadeOut.SetActive(true);
        yield return new WaitForSeconds(2);
        camefect.GetComponent<MotionBlur2>().enabled = false;
        pivoLoser.SetActive(false);
    }



}// FIM SCRIPT
