/*
 * Runs a valve puzzle in which three valves are turned with E and Q while aimed at, each setting
 * its fecharValvulasN flag. A missing valve must first be picked up (valvulaPegar) and then placed
 * at colocarValvula. When all three flags are true, Update disables the three colliders and starts
 * tmp, which after 2 s hides steam and enables somBaixo. Key handling reads the aiming flags left
 * by the previous frame's 1.5-unit mouse ray.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class valvulas : MonoBehaviour
{

    float relogio;

    public GameObject steam;

    public GameObject txtValve;
    bool abre;
    public Animator anm;
    public bool fecharValvulas;

    public GameObject txtValve2;
    bool abre2;
    public Animator anm2;
    public bool fecharValvulas2;

    public GameObject txtValve3;
    bool abre3;
    public Animator anm3;
    public bool fecharValvulas3;


    public GameObject ValvulaObjeto;
    public GameObject txtValvulaObjeto;

    public GameObject ValveCanvas;
    public bool PegarValvula;

    public BoxCollider semValvula;
    public GameObject txtSemValvula;

    public BoxCollider colocarValvula;
    public GameObject TXTColocaraValvula;

    public bool colocaValvuva;

    public GameObject valve;

    public BoxCollider colisor1;
    public BoxCollider colisor2;
    public BoxCollider colisor3;


    public GameObject somBaixo;




    // Use this for initialization
    void Start()
    {
        // Only anm gets its starting bools here; anm2 and anm3 keep their controller defaults.
        anm.SetBool("fechou", false);
        anm.SetBool("abriu", false);
        colocaValvuva = false;


        // Start resets only fecharValvulas3, so fecharValvulas and fecharValvulas2 keep any value
        // set in the Inspector.
        fecharValvulas3 = false;
    }

    // Update is called once per frame
    void Update()
    {

        // The == true applies only to fecharValvulas3, but with bools the test is the same: all
        // three must be true.
        if (fecharValvulas && fecharValvulas2 && fecharValvulas3 == true)
        {
            colisor1.enabled = false;
            colisor2.enabled = false;
            colisor3.enabled = false;
            // The flags are not cleared here, so this block runs on every later frame and starts a
            // new tmp each time; each run sets the same two objects.
            StartCoroutine(tmp());
        }

        // E sets fechou and marks the valve closed, while Q sets abriu and clears the flag. With
        // both keys held, the Q block runs later in the same frame, so the valve ends open.
        if (abre && Input.GetKey(KeyCode.E) == true)
        {

            anm.SetBool("abriu", false);
            anm.SetBool("fechou", true);

            fecharValvulas = true;

        }

        if (abre && Input.GetKey(KeyCode.Q) == true)
        {

            anm.SetBool("abriu", true);
            anm.SetBool("fechou", false);


            fecharValvulas = false;

        }

        if (abre2 && Input.GetKey(KeyCode.E) == true)
        {

            anm2.SetBool("abriu", false);
            anm2.SetBool("fechou", true);

            fecharValvulas2 = true;

        }

        if (abre2 && Input.GetKey(KeyCode.Q) == true)
        {

            anm2.SetBool("abriu", true);
            anm2.SetBool("fechou", false);

            fecharValvulas2 = false;

        }

        // The third valve uses the direita and esquerda parameters instead of abriu and fechou; E
        // sets direita and counts it as closed.
        if (abre3 && Input.GetKey(KeyCode.E) == true)
        {

            anm3.SetBool("direita", true);
            anm3.SetBool("esquerda", false);
            fecharValvulas3 = true;
        }
        if (abre3 && Input.GetKey(KeyCode.Q) == true)
        {

            anm3.SetBool("direita", false);
            anm3.SetBool("esquerda", true);

            fecharValvulas3 = false;
        }

        // Taking the valve disables semValvula and enables colocarValvula, so the place step only
        // becomes reachable by the ray after pickup.
        if (PegarValvula && Input.GetKey(KeyCode.E) == true)
        {
            ValvulaObjeto.SetActive(false);
            semValvula.enabled = false;
            colocarValvula.enabled = true;
            ValveCanvas.SetActive(true);


        }

        // Placing relies on colocaValvuva from the ray; this block does not itself check that the
        // valve was picked up.
        if (colocaValvuva && Input.GetKey(KeyCode.E) == true)
        {
            valve.SetActive(true);
            colocarValvula.enabled = false;
            ValveCanvas.SetActive(false);
        }



        // Each check below resets its flag whenever the hit carries another tag, and a miss resets
        // them all.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 1.5f))
        {
            Debug.DrawLine(ray.origin, hit.point);

            if (hit.collider.gameObject.tag == "Valve1")
            {
                abre = true;
                txtValve.SetActive(true);
            }
            else
            {
                txtValve.SetActive(false);
                abre = false;
            }

            if (hit.collider.gameObject.tag == "Valve2")
            {
                abre2 = true;
                txtValve2.SetActive(true);
            }
            else
            {

                txtValve2.SetActive(false);
                abre2 = false;



            }

            if (hit.collider.gameObject.tag == "ValveRedonda")
            {
                abre3 = true;
                txtValve3.SetActive(true);
            }
            else
            {

                txtValve3.SetActive(false);
                abre3 = false;



            }

            if (hit.collider.gameObject.tag == "valvulaPegar")
            {
                PegarValvula = true;
                txtValvulaObjeto.SetActive(true);
            }
            else
            {

                txtValvulaObjeto.SetActive(false);
                PegarValvula = false;



            }
            // SemValvula only shows a prompt; no flag or key is tied to it.
            if (hit.collider.gameObject.tag == "SemValvula")
            {

                txtSemValvula.SetActive(true);
            }
            else
            {


                txtSemValvula.SetActive(false);


            }
            if (hit.collider.gameObject.tag == "colocarValvula")
            {

                TXTColocaraValvula.SetActive(true);
                colocaValvuva = true;


            }
            else
            {


                TXTColocaraValvula.SetActive(false);
                colocaValvuva = false;


            }


        }
        else
        {
            abre = false;
            abre2 = false;
            abre3 = false;
            PegarValvula = false;
            colocaValvuva = false;
            txtValve.SetActive(false);
            txtValve2.SetActive(false);
            txtValve3.SetActive(false);
            txtValvulaObjeto.SetActive(false);
            txtSemValvula.SetActive(false);
            TXTColocaraValvula.SetActive(false);
        }

    }


        IEnumerator tmp()
    {
        yield return new WaitForSeconds(2);
        steam.SetActive(false);
        somBaixo.SetActive(true);
    }
}
