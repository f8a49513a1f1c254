/*
 * Runs a timed scare when the player walks into the trigger: the ambient and step sounds stop,
 * bixo appears and the door animator closes. tmp2 then plays a chain of sounds over 47 s. At 60 s,
 * tmp restores the ambience, reopens the door and reveals pedaco.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PortaBobinas : MonoBehaviour
{
    public Animator anim;
    public GameObject bixo;
    public BoxCollider este;
    public GameObject pedaco;

    public GameObject somAmbiente;
    public GameObject somsPssos;

    public GameObject somCorre1;
    public GameObject PivosomCorre1;

    public GameObject somCorre2;
    public GameObject PivosomCorre2;

    public GameObject som2;
    public GameObject Pivo2;

    public GameObject somOuvido;
    public GameObject PivoSomOuvido;

    public GameObject somFinal;
    public GameObject somOuvido2;
    public GameObject PivoSomOuvido2;



    // Start is called before the first frame update
    void Start()
    {
        // bixo and pedaco stay hidden, and somOuvido silent, until the coroutines turn them on.
        bixo.SetActive(false);
        pedaco.SetActive(false);

        somOuvido.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            somAmbiente.SetActive(false);
            somsPssos.SetActive(false);

            // Turning off este keeps the sequence from starting twice; both coroutines start in
            // the same frame and run side by side.
            este.enabled = false;
            bixo.SetActive(true);
            anim.SetBool("fecha", true);

            StartCoroutine(tmp());

            StartCoroutine(tmp2());
        }
    }

    /// <summary>
    /// Fires at 60 s, after every step of tmp2, and swaps the door's fecha flag for abre.
    /// </summary>
    IEnumerator tmp()
    {
        yield return new WaitForSeconds(60);

        somFinal.SetActive(true);
        somAmbiente.SetActive(true);
        somsPssos.SetActive(true);

        anim.SetBool("fecha", false);
        anim.SetBool("abre", true);

        pedaco.SetActive(true);

        Pivo2.SetActive(false);

        PivoSomOuvido.SetActive(false);
        PivoSomOuvido2.SetActive(false);

    }

    /// <summary>
    /// Cumulative times: bixo hidden at 1 s, somCorre1 at 6 s, PivosomCorre1 off at 8 s, som2 at 10
    /// s, somOuvido at 20 s, somOuvido2 at 30 s, somCorre2 at 45 s, PivosomCorre2 off at 47 s.
    /// </summary>
    IEnumerator tmp2()
    {
        yield return new WaitForSeconds(1);
        bixo.SetActive(false);

        yield return new WaitForSeconds(5);
        somCorre1.SetActive(true);
        yield return new WaitForSeconds(2);
        PivosomCorre1.SetActive(false);
        yield return new WaitForSeconds(2);
        som2.SetActive(true);

        yield return new WaitForSeconds(10);
        somOuvido.SetActive(true);

        yield return new WaitForSeconds(10);
        somOuvido2.SetActive(true);

        yield return new WaitForSeconds(15);
        somCorre2.SetActive(true);
        yield return new WaitForSeconds(2);
        PivosomCorre2.SetActive(false);
    }
}
