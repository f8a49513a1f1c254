using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A one-shot scare: the monster shows for 5 s after the player first enters.
/// </summary>
public class sustoCorredorColisor : MonoBehaviour
{
    public BoxCollider este;
    public GameObject mosntro;

    // Start is called before the first frame update
    void Start()
    {
        mosntro.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            mosntro.SetActive(true);
            este.enabled = false;

            StartCoroutine(tmp());
        }
    }

    IEnumerator tmp()
    {
        yield return new WaitForSeconds(5);
        mosntro.SetActive(false);
    }
}
