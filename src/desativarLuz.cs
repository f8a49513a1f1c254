using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class desativarLuz : MonoBehaviour
{
    // Start is called before the first frame update
    
    public GameObject modelo;
    public GameObject luzApagar;

    void Start()
    {
        modelo.SetActive(false);
        
    }

    // Update is called once per frame
    void Update()
    {
        // While verBuraco.ativar holds, modelo is shown every frame until the object switches
        // itself off.
        if(verBuraco.ativar)
        {
            modelo.SetActive(true);
            StartCoroutine(tmp());
        }
    }

    /// <summary>
    /// After 1.5 seconds the light and model go off, then this object, so Update stops checking.
    /// </summary>
    IEnumerator tmp()
    {

        yield return new WaitForSeconds(1.5f);
        luzApagar.SetActive(false);
        modelo.SetActive(false);
        this.gameObject.SetActive(false);
    }
}
