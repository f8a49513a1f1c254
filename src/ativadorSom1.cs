/*
 * Swaps sound objects with delays when the player enters or leaves this trigger. On entering,
 * somFaca turns off at 2 s, som2 turns on at 4 s and som3 at 8 s. On leaving, the reverse happens
 * at 5, 7 and 11 s. Neither coroutine cancels the other, so a quick enter and exit can run both
 * and interleave their changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ativadorSom1 : MonoBehaviour
{
    public GameObject somFaca, som2,som3;
    public BoxCollider este;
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
          StartCoroutine(tmp());
            
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
           
            StartCoroutine(tmp2());
        }
    }
    IEnumerator tmp()
    {
        yield return new WaitForSeconds(2);
        somFaca.SetActive(false);
            yield return new WaitForSeconds(2);
        som2.SetActive(true);
        yield return new WaitForSeconds(4);
        som3.SetActive(true);
        StopCoroutine(tmp());
    }
    IEnumerator tmp2()
    {
        // The waits add up, so each step's time is counted from the moment of exit.
        yield return new WaitForSeconds(5);
        somFaca.SetActive(true);
        yield return new WaitForSeconds(2);
        som2.SetActive(false);
        yield return new WaitForSeconds(4);
        som3.SetActive(false);
        StopCoroutine(tmp2());
    }
}// FIM SCRIPT
