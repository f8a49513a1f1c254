/*
 * Opens a door when the player aims at an object tagged portaCamara within 1 unit and presses E.
 * This sets the "abrir" animator bool, disables este, moves ponto1 to ponto2's position and
 * enables son. After 8 s, tmp deactivates destivarBixo.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class portaCamara : MonoBehaviour
{

    bool abriCamara;
    public GameObject txtAbriCamara;
    public Animator anm;
    public BoxCollider este;
    public Transform ponto1;
    public Transform ponto2;

    public GameObject son;
    public GameObject destivarBixo;


    // Start is called before the first frame update
    void Start()
    {
        anm.SetBool("abrir", false);
    }

    // Update is called once per frame
    void Update()
    {
        // Disabling este stops the ray from hitting the door again, so abriCamara is cleared.
        if (abriCamara == true && Input.GetKey(KeyCode.E) == true)
        {
            anm.SetBool("abrir", true);
            este.enabled = false;
            
            // Copies only the position; ponto1's rotation is left as it was.
            ponto1.transform.position = ponto2.transform.position;
            son.SetActive(true);
            StartCoroutine(tmp());
           
        }


        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // Reach is 1 unit here, shorter than the 1.5 used by the item and valve scripts.
        if (Physics.Raycast(ray, out hit, 1f))
        {
            Debug.DrawLine(ray.origin, hit.point);

            if (hit.collider.gameObject.tag == "portaCamara")
            {
                abriCamara = true;
                txtAbriCamara.SetActive(true);
            }
            else
            {
                txtAbriCamara.SetActive(false);
                abriCamara = false;



            }



        }
        else
        {
            abriCamara = false;
            txtAbriCamara.SetActive(false);
        }
    }
    IEnumerator tmp()
    {
        yield return new WaitForSeconds(8);
        destivarBixo.SetActive(false);
    }
}
