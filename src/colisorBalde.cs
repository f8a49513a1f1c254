using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A one-shot trigger: the bucket appears, and the bar is hidden 2 s later.
/// </summary>
public class colisorBalde : MonoBehaviour
{
    public GameObject balde;
    public BoxCollider este;
    public GameObject barra;

    // Start is called before the first frame update
    void Start()
    {
        balde.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            este.enabled = false;
            balde.SetActive(true);

            StartCoroutine(tmp());
        }
    }

    IEnumerator tmp()
    {
        yield return new WaitForSeconds(2);
        barra.SetActive(false);
    }
}
