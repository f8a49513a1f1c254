/*
 * Once the player has entered the trigger, E opens the door, shows bixo behind it for a few
 * seconds and closes the door again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PortaSustoValvulas : MonoBehaviour
{
    public Animator anm;
    public GameObject bixo;
    public BoxCollider este;
    public BoxCollider colisortag;
    /// <summary>
    /// Set by the trigger and cleared after the first E press; no exit handler resets it, so it
    /// stays true after the player leaves.
    /// </summary>
    bool abrir;

    // Start is called before the first frame update
    void Start()
    {
        bixo.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if(abrir == true && Input.GetKey(KeyCode.E))
        {
            anm.SetBool("abre", true);

            StartCoroutine(tmp());

            colisortag.enabled = false;

            StartCoroutine(tmp2());

            abrir = false;
        }
    }

    private void OnTriggerEnter(Collider coll)
    {
        if(coll.CompareTag("Player"))
        {
            abrir = true;
            este.enabled = false;
        }
    }

    /// <summary>
    /// bixo appears at 2 s and the door swaps abre for fecha at 2.2 s; tmp2 hides bixo at 8 s, so
    /// it is visible for about 6 s.
    /// </summary>
    IEnumerator tmp()
    {
        yield return new WaitForSeconds(2);
        bixo.SetActive(true);

        yield return new WaitForSeconds(0.2f);
        anm.SetBool("abre", false);
        anm.SetBool("fecha", true);
    }

    IEnumerator tmp2()
    {
        yield return new WaitForSeconds(8);
        bixo.SetActive(false);
    }
}
