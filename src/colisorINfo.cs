/*
 * Shows an info prompt while the player is in the trigger. Pressing Space there hides the prompt,
 * turns on the screen and room info, swaps the closed door for the open one, and disables this
 * trigger. The room info hides again ten seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class colisorINfo : MonoBehaviour
{
    public GameObject infocanvas;
    public GameObject tela;
    public GameObject telaApaga;
    public GameObject infosala;
    public BoxCollider este;
    private bool pode;
    public GameObject portaFechada;
    public GameObject portaAberta;

    // Start is called before the first frame update
    void Start()
    {
        tela.SetActive(false);
        infosala.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey is true on every frame the key is held, and pode limits this input to when the
        // player is inside.
        if (Input.GetKey(KeyCode.Space) && pode == true)
        {
            infocanvas.SetActive(false);
            tela.SetActive(true);
            infosala.SetActive(true);
            este.enabled = false;
            telaApaga.SetActive(false);
            portaAberta.SetActive(true);
            portaFechada.SetActive(false);
            StartCoroutine(tmp());
        }

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            infocanvas.SetActive(true);
            pode = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            infocanvas.SetActive(false);
            pode = false;
        }
    }

    IEnumerator tmp()
    {
        yield return new WaitForSeconds(10f);
        infosala.SetActive(false);
        // Clearing pode stops Space from running the reveal again.
        pode = false;
    }

}
