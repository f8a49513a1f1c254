/*
 * Lets the player pick up three photo fragments by looking at them and pressing E, and starts the
 * scene's ending once all are taken. Each frame, Update first acts on the pegar flags left by the
 * previous frame's raycast. It then casts a short ray from the main camera through the mouse
 * position to set those flags and prompts again. A pickup hides its object and starts tmp2, tmp3
 * or tmp4. Once pego1 to pego3 and pedaco1.pegou4 are all true, novacena runs the glitch and
 * loading panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Fragmento2 : MonoBehaviour
{
    public Text progressTxt;

    /// <summary>
    /// True only while the ray hits an object tagged pedaco_2; pegar3 and pegar4 do the same for
    /// pedaco_3 and pedaco_4.
    /// </summary>
    bool pegar2;
    public GameObject txtPegarFragment2;

    bool pegar3;
    public GameObject txtPegarFragment3;

    bool pegar4;
    public GameObject txtPegarFragment4;

    /// <summary>
    /// Set by the pickups of pedaco_2, pedaco_3 and pedaco_4 respectively; this class never clears
    /// them.
    /// </summary>
    public bool pego1;
    public bool pego2;
    public bool pego3;

    public GameObject PDC2;
    public GameObject Pivo2;
    public GameObject Imag2;
    public GameObject fotoOBJ2;

    public GameObject PDC3;
    public GameObject Pivo3;
    public GameObject Imag3;
    public GameObject fotoOBJ3;

    public GameObject PDC4;
    public GameObject Pivo4;
    public GameObject Imag4;
    public GameObject fotoOBJ4;

    public GameObject somCrinca;
    public GameObject somGlitch;

    public GameObject panelLoad;
    public GameObject somFinal;
    public GameObject iniiarNovacena;


    // Start is called before the first frame update
    void Start()
    {
        // Start runs before the first Update, so every sound, effect and panel here stays off
        // until a pickup or novacena turns it on.
        pegar2 = false;
        pegar3 = false;
        pegar4 = false;

        somCrinca.SetActive(false);
        somFinal.SetActive(false);

        panelLoad.SetActive(false);

        GetComponent<GlitchEffect>().enabled = false;
        somGlitch.SetActive(false);

        iniiarNovacena.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

        // pegou4 is a static flag set by pedaco1, so no reference to that object is needed; the
        // condition is read again every frame.
        if (pego1 == true && pego2 == true && pego3 == true && pedaco1.pegou4 == true)
        {
            StartCoroutine(novacena());
            somFinal.SetActive(true);
        }

        // GetKey is true on every frame E is held, and the pegar flags checked here are the ones
        // the raycast set on the previous frame.
        if (pegar2 == true && Input.GetKey(KeyCode.E))
        {
            fotoOBJ2.SetActive(false);

            pego1 = true;

            StartCoroutine(tmp2());
        }

        if (pegar3 == true && Input.GetKey(KeyCode.E))
        {
            fotoOBJ3.SetActive(false);
            somCrinca.SetActive(true);

            StartCoroutine(tmp3());

            pego2 = true;
        }

        if (pegar4 == true && Input.GetKey(KeyCode.E))
        {
            fotoOBJ4.SetActive(false);
            
            StartCoroutine(tmp4());

            pego3 = true;
        }



        // The 1.5-unit limit means a prompt shows only when a fragment is close; each hit tests
        // all three tags, so at most one prompt is on.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //Raio que verifica se o jogador esta colidindo
        RaycastHit hit; //Recebe o raio e verifica se o jogador esta colidindo

        if (Physics.Raycast(ray, out hit, 1.5f)) //Se tiver na distancia mininma e colidindo, determina o pejilei
        {
            Debug.DrawLine(ray.origin, hit.point);

            if (hit.collider.gameObject.tag == "pedaco_2")
            {
                pegar2 = true;
                txtPegarFragment2.SetActive(true);
            }
            else
            {
                txtPegarFragment2.SetActive(false);
                pegar2 = false;
            }

            if (hit.collider.gameObject.tag == "pedaco_3")
            {
                pegar3 = true;
                txtPegarFragment3.SetActive(true);
            }
            else
            {
                txtPegarFragment3.SetActive(false);
                pegar3 = false;
            }

            if (hit.collider.gameObject.tag == "pedaco_4")
            {
                pegar4 = true;
                txtPegarFragment4.SetActive(true);
            }
            else
            {
                txtPegarFragment4.SetActive(false);
                pegar4 = false;
            }
        }
        else
        {
            // With nothing in reach, all flags and prompts are cleared, so E does nothing on the
            // next frame.
            pegar2 = false;
            pegar3 = false;
            pegar4 = false;
            txtPegarFragment2.SetActive(false);
            txtPegarFragment3.SetActive(false);
            txtPegarFragment4.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the image 0.1 s after the pickup, then at 4.1 s hides Pivo2 and shows PDC2; tmp3 and
    /// tmp4 follow the same timing for their objects.
    /// </summary>
    IEnumerator tmp2()
    {
        yield return new WaitForSeconds(0.1f);
        Imag2.SetActive(true);//pivo dois ativa fotinho
        yield return new WaitForSeconds(4);
        Pivo2.SetActive(false);
        PDC2.SetActive(true);
    }

    IEnumerator tmp3()
    {
        yield return new WaitForSeconds(0.1f);
        Imag3.SetActive(true);
        yield return new WaitForSeconds(4);
        Pivo3.SetActive(false);
        PDC3.SetActive(true);
    }

    IEnumerator tmp4()
    {
        yield return new WaitForSeconds(0.1f);
        Imag4.SetActive(true);
        yield return new WaitForSeconds(4);
        Pivo4.SetActive(false);
        PDC4.SetActive(true);
    }

    /// <summary>
    /// Waits 60 s, then turns on this object's GlitchEffect and its sound; 0.6 s later, 60.6 s
    /// after the start, it shows the loading panel and iniiarNovacena.
    /// </summary>
    IEnumerator novacena()
    {
        yield return new WaitForSeconds(60);

        GetComponent<GlitchEffect>().enabled = true;
        somGlitch.SetActive(true);

        yield return new WaitForSeconds(0.6f);

        panelLoad.SetActive(true);

        iniiarNovacena.SetActive(true);
    }

}
