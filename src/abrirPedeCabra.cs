/*
 * Runs a take-then-use interaction for an item. Each frame, a 1.5-unit ray from the mouse position
 * through Camera.main sets pegarPedecabra and usarPedecabra from the tag it hits and shows
 * matching prompts. Pressing E while aiming at the item hides it and enables the UsarpedeCabra
 * collider and objCamvas. Pressing T while aiming at the use spot sets the "abreCam" animator
 * bool.
 */
using UnityEngine;

public class abrirPedeCabra : MonoBehaviour
{
    public BoxCollider Emperrado;
    public GameObject txtEmperrado;
    bool pegarPedecabra;
    public GameObject peDeCabraObjeto;
    public GameObject txtpeDeCabraObjeto;

    public GameObject objCamvas;

    bool usarPedecabra;
    public BoxCollider UsarpedeCabra;
    public GameObject txtUsarpedeCAbra;

    public Animator anm;

    // Start is called before the first frame update
    void Start()
    {
        // UsarpedeCabra starts disabled, so the ray cannot hit the use spot until the item is
        // taken with E.
        UsarpedeCabra.enabled = false;
        anm.SetBool("abreCam", false);
        objCamvas.SetActive(false);
        usarPedecabra = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The key checks run before the raycast, so they use the flags set by the previous frame's
        // ray.
        if (pegarPedecabra == true && Input.GetKey(KeyCode.E) == true)
        {
            Emperrado.enabled = false;
            peDeCabraObjeto.SetActive(false);
            UsarpedeCabra.enabled = true;
            objCamvas.SetActive(true);


        }

        if (Input.GetKey(KeyCode.T) == true && usarPedecabra == true)
        {
            anm.SetBool("abreCam", true);
            // Disabling the collider and clearing usarPedecabra keep T from triggering again,
            // since later rays no longer reach that collider.
            UsarpedeCabra.enabled = false;
            usarPedecabra = false;
            objCamvas.SetActive(false);
        }



        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 1.5f))
        {
            Debug.DrawLine(ray.origin, hit.point);

            if (hit.collider.gameObject.tag == "cabraObj")
            {
                pegarPedecabra = true;
                txtpeDeCabraObjeto.SetActive(true);
            }
            else
            {
                txtpeDeCabraObjeto.SetActive(false);
                pegarPedecabra = false;



            }

            if (hit.collider.gameObject.tag == "UsarCabra")
            {
                usarPedecabra = true;
                txtUsarpedeCAbra.SetActive(true);
            }
            else
            {

                txtUsarpedeCAbra.SetActive(false);
                usarPedecabra = false;



            }

            // The emperrado check only toggles a prompt; no flag or key is tied to it.
            if (hit.collider.gameObject.tag == "emperrado")
            {

                txtEmperrado.SetActive(true);

            }
            else
            {

                txtEmperrado.SetActive(false);


            }








        }
        else
        {
            pegarPedecabra = false;
            usarPedecabra = false;
            txtpeDeCabraObjeto.SetActive(false);
            txtUsarpedeCAbra.SetActive(false);
            txtEmperrado.SetActive(false);
        }
    }
}
