using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Flashlight pickup. Pressing E while looking at it enables the lanterna script and the comoda
/// action, then shows the text for 3 s.
/// </summary>
public class pegarLanternaSala1 : MonoBehaviour
{
    public bool pega;
    public GameObject txtLuz;

    public GameObject lanternaObj;
    public GameObject lanternaScript;
    public GameObject PivoTxt;
    public GameObject txt;
    public GameObject AcaoComoda;

    public float relogio;

    // Start is called before the first frame update
    void Start()
    {
        AcaoComoda.SetActive(false);
        // The flashlight script stays disabled until pickup.
        lanternaScript.GetComponent<lanterna>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(pega == true)
        {
            // relogio only accumulates time and is never reset here. Once it reaches 1 s, it hides
            // the prompt on every frame until the raycast below shows it again later in the same
            // frame.
            relogio += Time.deltaTime;
        }

        if(relogio >= 1)
        {
            txtLuz.SetActive(false);
        }
        
        if(pega == true && Input.GetKeyDown(KeyCode.E))
        {
            lanternaObj.SetActive(false);
            lanternaScript.GetComponent<lanterna>().enabled = true;

            AcaoComoda.SetActive(true);
           
            StartCoroutine(tmp());
        }
        
   
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //Raio que verifica se o jogador esta colidindo
        RaycastHit hit; //Recebe o raio e verifica se o jogador esta colidindo

       if (Physics.Raycast(ray, out hit, 1.5f)) //Se tiver na distancia mininma e colidindo, determina o pejilei
        {
            Debug.DrawLine(ray.origin, hit.point);

            if (hit.collider.gameObject.tag == "lanterna")
            {
                pega = true;

                txtLuz.SetActive(true);
            }
            else
            {
                txtLuz.SetActive(false);
                pega = false;
            }
        }
        else
        {
            pega = false;
            txtLuz.SetActive(false);
        }

       

        

    }

    IEnumerator tmp()
    {
        yield return new WaitForSeconds(1);
        txt.SetActive(true);

        yield return new WaitForSeconds(3);
        PivoTxt.SetActive(false);
    }
}
