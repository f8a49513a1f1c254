/*
 * Handles a padlocked door whose porta component starts disabled. The player picks up vergalhao
 * with E, which activates the UsarVergalhao target. Pressing T while aiming at that target plays
 * animacaoCortar. After 2 s, tmp swaps the locked padlock model for the cut one and enables porta
 * again. Each frame, a 1.5-unit ray from the mouse sets the pickup and use flags by tag and
 * toggles their prompts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class portaCadeado : MonoBehaviour
{
    /// <summary>
    /// Typed as MonoBehaviour, but used only to reach its porta component through GetComponent in
    /// Start and tmp.
    /// </summary>
    public MonoBehaviour porta;

    public GameObject portaComCadeado;
    public GameObject txtComcadeado;
    bool comCadeado;

    public GameObject UsarVergalhao;
    public GameObject txtUsarVergalhao;
    public bool usarVergalhao;

    public GameObject vergalhao;
    public GameObject txtComvergalhao;

    public GameObject txtvegalhao;
    bool pegarVergalhao;


    public GameObject animacaoCortar;


    public GameObject cadeadoPreso;
    public GameObject cadeadoCortado;
    // Start is called before the first frame update
    void Start()
    {
        porta.GetComponent<porta>().enabled = false;
        usarVergalhao = false;
        

    }

    // Update is called once per frame
    void Update()
    {
       

        if (pegarVergalhao == true && Input.GetKey(KeyCode.E) == true)
        {
            vergalhao.SetActive(false);
            txtComvergalhao.SetActive(true);
            // Once vergalhao is hidden the ray stops hitting it, so pegarVergalhao clears on the
            // next frame's ray check.
            portaComCadeado.SetActive(false);
            UsarVergalhao.SetActive(true);

        }

        if (Input.GetKey(KeyCode.T) == true && usarVergalhao == true)
        {
            txtComvergalhao.SetActive(false);
            // Hiding UsarVergalhao takes its collider out of the ray's reach, which clears
            // usarVergalhao on a later ray check.
            UsarVergalhao.SetActive(false);
            animacaoCortar.SetActive(true);
            StartCoroutine(tmp());

        }







        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 1.5f))
        {
            Debug.DrawLine(ray.origin, hit.point);

            if (hit.collider.gameObject.tag == "PortaCadeado")
            {
                comCadeado = true;
                txtComcadeado.SetActive(true);
            }
            else
            {
                txtComcadeado.SetActive(false);
                comCadeado = false;



            }


            if (hit.collider.gameObject.tag == "vergalhao")
            {
                pegarVergalhao = true;
                txtvegalhao.SetActive(true);
            }
            else
            {
                txtvegalhao.SetActive(false);
                pegarVergalhao = false;



            }
            if (hit.collider.gameObject.tag == "Usarvergalhao")
            {
                usarVergalhao = true;
                txtUsarVergalhao.SetActive(true);
            }
            else
            {

                txtUsarVergalhao.SetActive(false);
                usarVergalhao = false;



            }
        }
        else
        {
            comCadeado = false;
            pegarVergalhao = false;
            usarVergalhao = false;
            txtComcadeado.SetActive(false);
            txtvegalhao.SetActive(false);
            txtUsarVergalhao.SetActive(false);
        }
    }

    /// <summary>
    /// Waits 2 s for the cut animation, then swaps the padlock models, hides animacaoCortar, and
    /// re-enables the porta component that Start disabled.
    /// </summary>
    IEnumerator tmp()
    {
        yield return new WaitForSeconds(2);
        cadeadoPreso.SetActive(false);
        cadeadoCortado.SetActive(true);
        animacaoCortar.SetActive(false);

        porta.GetComponent<porta>().enabled = true;

        
    }
}
