using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class comtrolador2 : MonoBehaviour
{
    // Start is called before the first frame update

    public GameObject ativar1;
    
    /// <summary>
    /// Hidden at load so it only appears once the timer in tmp runs out.
    /// </summary>
    void Start()
    {
        ativar1.SetActive(false);
        
    }

    // Update is called once per frame
    void Update()
    {
        StartCoroutine(tmp());
    }

   

    /// <summary>
    /// Waits 120 seconds after starting, then shows ativar1.
    /// </summary>
    IEnumerator tmp()
    {
        yield return new WaitForSeconds(120);

        ativar1.SetActive(true);

        
    }
}
