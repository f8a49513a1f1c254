/*
 * On the player's entry, the apparition is shown for one second, then hidden, and this trigger
 * object deactivates one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class colisorAparicao : MonoBehaviour
{
    public GameObject aparicao;
    public BoxCollider este;
    public Light luzLanterna;
    private bool aparecer;


    // Start is called before the first frame update
    void Start()
    {

    }

    void FixedUpdate()
    {
        if (aparecer == true)
        {
            aparicao.SetActive(true);
            StartCoroutine(tmp());
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            aparecer = true;
            // Disabling its own collider lets the trigger fire only once.
            este.enabled = false;
        }

    }

    IEnumerator tmp()
    {
        yield return new WaitForSeconds(1f);
        aparicao.SetActive(false);
        // Clearing the flag keeps FixedUpdate from showing the apparition again.
        aparecer = false;
        yield return new WaitForSeconds(1f);
        this.gameObject.SetActive(false);

    }

}
