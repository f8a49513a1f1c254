/*
 * Polls two static flags, SennhaTR1.TR1 and senhaTR2.TR2. When both are true, it hands the view
 * from the player to a presentation camera for ten seconds. It then gives control back and enables
 * ativarEnymie.
 */
using System.Collections;
using System.Collections.Generic;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine;


public class ChecarSenhaTR : MonoBehaviour
{
    public GameObject ApresentarInimigo;
    public GameObject camApresenar;
    public Transform player;
    public Camera cam;
    public GameObject portas;
    public GameObject portaAnimada;
    public GameObject ativarEnymie;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (SennhaTR1.TR1 == true && senhaTR2.TR2 == true)
        {
            portas.SetActive(false);
            player.GetComponent<FirstPersonController>().enabled = false;
            cam.enabled = false;
            camApresenar.SetActive(true);
            ApresentarInimigo.SetActive(true);
            portaAnimada.SetActive(true);
            // Clearing both flags makes the block run once each time both are set; otherwise a new
            // tmp coroutine would start on every frame.
            SennhaTR1.TR1 = false;
            senhaTR2.TR2 = false;
            StartCoroutine(tmp());
                
        }
    }

    /// <summary>
    /// Undoes the control and camera switch after 10 s. portas stays hidden and portaAnimada stays
    /// active.
    /// </summary>
    IEnumerator tmp()
    {
        yield return new WaitForSeconds(10);
        player.GetComponent<FirstPersonController>().enabled = true;
        cam.enabled = true;
        camApresenar.SetActive(false);
        ApresentarInimigo.SetActive(false);
        ativarEnymie.SetActive(true);



    }
}
