/*
 * Drives three switches, each pairing a liga flag with a door, an animator and an electric
 * collider object. Each frame, Update first applies every flag: while on, the door's porta
 * component is disabled and colisorEletric is active; while off, porta is enabled and the collider
 * object is hidden. It then reads E (on) and Q (off) for whichever switch the player is looking
 * at. Last, it casts a 1.5-unit ray from the camera through the mouse to set pode, pode2 and pode3
 * for the next frame.
 */
using UnityEngine;

public class djintor1 : MonoBehaviour
{
    public GameObject txtDj1;
    /// <summary>
    /// True only while the ray hits a Dj1-tagged object; pode2 and pode3 follow Dj2 and Dj3.
    /// </summary>
    public bool pode;
   
    public Animator anm;

   
    bool liga;

    public GameObject door;

    public GameObject colisorEletric;

    public GameObject txtDj2;
    public bool pode2;

    public Animator anm2;

    bool liga2;

    public GameObject door2;

    public GameObject colisorEletric2;

    public GameObject txtDj3;
    public bool pode3;

    public Animator anm3;

    bool liga3;

    public GameObject door3;

    public GameObject colisorEletric3;
    


    // Start is called before the first frame update
    void Start()
    {
        // Only anm is reset here; the first Update sets all three animators from the liga flags.
        anm.SetBool("liga", false);
        anm.SetBool("desliga", false);

        // All three switches start on, so every door's porta component is disabled from the first
        // Update.
        liga = true;
        liga2 = true;
        liga3 = true;

        colisorEletric.SetActive(true);
        colisorEletric2.SetActive(true);
        colisorEletric3.SetActive(true);

    }

    // Update is called once per frame
    void Update()
    {

        //fechar 1
        if(liga == true)
        {
            // The state is reapplied from liga every frame rather than only when it changes, so
            // the door, animator and collider always match the flag.
            door.GetComponent<porta>().enabled = false;

            anm.SetBool("liga", true);
            anm.SetBool("desliga", false);

            colisorEletric.SetActive(true);
        }

        //desligar 1
        if(liga == false)
        {
            door.GetComponent<porta>().enabled = true;

            anm.SetBool("liga", false);
            anm.SetBool("desliga", true);

            colisorEletric.SetActive(false);
        }


        //fechar 2
        if(liga2 == true)
        {
            door2.GetComponent<porta>().enabled = false;

            anm2.SetBool("liga", true);
            anm2.SetBool("desliga", false);

            colisorEletric2.SetActive(true);
        }
        
        //desligar 2
        if(liga2 == false)
        {
            door2.GetComponent<porta>().enabled = true;

            anm2.SetBool("liga", false);
            anm2.SetBool("desliga", true);

            colisorEletric2.SetActive(false);
        }


        //fechar 3
        if(liga3 == true)
        {
            door3.GetComponent<porta>().enabled = false;

            anm3.SetBool("liga", true);
            anm3.SetBool("desliga", false);

            colisorEletric3.SetActive(true);
        }
        
        //desligar 3
        if(liga3 == false)
        {
            door3.GetComponent<porta>().enabled = true;

            anm3.SetBool("liga", false);
            anm3.SetBool("desliga", true);

            colisorEletric3.SetActive(false);
        }

        // A flag changed here is applied on the next frame's Update. If E and Q are both held, the
        // Q check runs later and the switch ends off.
        if(pode == true && Input.GetKey(KeyCode.E))
        {
            liga = true;
        }

        if(pode == true && Input.GetKey(KeyCode.Q))
        {
            liga = false;
        }

        if(pode2 == true && Input.GetKey(KeyCode.E))
        {
            liga2 = true;
        }

        if(pode2 == true && Input.GetKey(KeyCode.Q))
        {
            liga2 = false;
        }

        if(pode3 == true && Input.GetKey(KeyCode.E))
        {
            liga3 = true;
        }

        if(pode3 == true && Input.GetKey(KeyCode.Q))
        {
            liga3 = false;
        }

        

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //Raio que verifica se o jogador esta colidindo
        RaycastHit hit; //Recebe o raio e verifica se o jogador esta colidindo

       // Each hit tests all three tags, so at most one pode flag and prompt is on.
       if (Physics.Raycast(ray, out hit, 1.5f)) //Se tiver na distancia mininma e colidindo, determina o pejilei
        {
            Debug.DrawLine(ray.origin, hit.point);

            if (hit.collider.gameObject.tag == "Dj1")
            {
                 pode = true;
                 txtDj1.SetActive(true);
            }
            else
            {
                txtDj1.SetActive(false);
                pode = false;
            }

            if (hit.collider.gameObject.tag == "Dj2")
            {
                 pode2 = true;
                 txtDj2.SetActive(true);
            }
            else
            {
                txtDj2.SetActive(false);
                pode2 = false;
            }

            if (hit.collider.gameObject.tag == "Dj3")
            {
                 pode3 = true;
                 txtDj3.SetActive(true);
            }
            else
            {
                txtDj3.SetActive(false);
                pode3 = false;
            }

        }
        else
        {
            // Nothing in reach clears every flag and prompt, so E and Q do nothing on the next
            // frame.
            pode = false;
            pode2 = false;
            pode3 = false;
            txtDj1.SetActive(false);
            txtDj2.SetActive(false);
            txtDj3.SetActive(false);
        }


    }

}
