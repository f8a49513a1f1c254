using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class controlador004 : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject portaAbrir;
    public GameObject portafechada;
    public GameObject Olho;
    
    void Start()
    {
        Olho.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
       StartCoroutine(tmp());
    }

     /// <summary>
     /// The door swaps to the open model at 120 seconds, and Olho appears 60 seconds later, at 180
     /// seconds.
     /// </summary>
     IEnumerator tmp()
    {
        yield return new WaitForSeconds(120);

        portaAbrir.SetActive(true);
        portafechada.SetActive(false);

        yield return new WaitForSeconds(60);
        Olho.SetActive(true);
    }
}
