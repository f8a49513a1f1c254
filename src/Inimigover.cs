/*
 * When a Player-tagged collider enters the trigger, shows mulherEn, hides it 10 seconds later,
 * then shows grito after 2 more seconds; both objects start hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Inimigover : MonoBehaviour
{
    public GameObject mulherEn;
    public BoxCollider este;
    public GameObject grito;

    // Use this for initialization
    void Start()
    {
        mulherEn.SetActive(false);
        grito.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            //Primeira frase
            mulherEn.SetActive(true);
            // Turning the trigger off makes the sequence run only once.
            este.enabled = false;
            StartCoroutine(tmp());
        }
    }

    IEnumerator tmp()
    {
        yield return new WaitForSeconds(10);
        mulherEn.SetActive(false);
        yield return new WaitForSeconds(2);
        grito.SetActive(true);
    }
}
