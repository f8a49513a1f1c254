/*
 * When the player enters the trigger, the first-person controller and camera are disabled and the
 * effects and animation objects turn on. After 1.5 seconds the old player is swapped for the new
 * one and this trigger object deactivates itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class colisorAnimacao : MonoBehaviour
{
    private bool ativar;
    public GameObject player;
    public GameObject cameraPlayer;
    public GameObject animacao;
    public GameObject somsEfects;
    public GameObject NovoPlayer;
    public GameObject antigoPlayer;
    // Start is called before the first frame update
    void Start()
    {
        animacao.SetActive(false);
        somsEfects.SetActive(false);
    }

    void FixedUpdate()
    {
        if (ativar == true)
        {
            // The player object must carry a FirstPersonController and the camera object a Camera,
            // or GetComponent returns null here.
            player.GetComponent<FirstPersonController>().enabled = false;
            cameraPlayer.GetComponent<Camera>().enabled = false;
            somsEfects.SetActive(true);
            animacao.SetActive(true);
            StartCoroutine(tmp());
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            ativar = true;
        }

    }

    IEnumerator tmp()
    {
        yield return new WaitForSeconds(1.5f);
        animacao.SetActive(false);
        antigoPlayer.SetActive(false);
        NovoPlayer.SetActive(true);
        // Clearing the flag keeps FixedUpdate from turning the animation back on.
        ativar = false;
        this.gameObject.SetActive(false);

    }

}
