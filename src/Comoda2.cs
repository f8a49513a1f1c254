/*
 * Lets the player open and close five drawers by aiming the mouse at them and pressing E or Q.
 * Each Update first advances a shared timer, then handles keys for drawers whose aim flag is set,
 * and only afterwards raycasts from the camera to refresh those flags and their prompt images. Key
 * presses therefore act on the aim found in the previous frame. Each drawer has its own Animator,
 * driven by a pair of opposing bool parameters.
 */
using UnityEngine;

public class Comoda2 : MonoBehaviour
{
    public GameObject imagem;
    public GameObject imagem2;
    public GameObject imagem3;
    public GameObject imagem4;
    public GameObject imagem5;



    /// <summary>
    /// Abriu tracks whether drawer one is open, and abre is true while the cursor ray hits the
    /// object tagged Gaveta001. The numbered groups below repeat this layout for drawers two to
    /// five.
    /// </summary>
    public bool Abriu = false;
    public bool abre = false;
    public Animator anm1;

    public bool Abriu2 = false;
    public bool abre2 = false;
    public Animator anm2;

    public bool Abriu3 = false;
    public bool abre3 = false;
    public Animator anm3;

    public bool Abriu4 = false;
    public bool abre4 = false;
    public Animator anm4;

    public bool Abriu5 = false;
    public bool abre5 = false;
    public Animator anm5;
    /// <summary>
    /// One timer is shared by all five drawers. It grows while an aim flag is set and is not reset
    /// anywhere in this class.
    /// </summary>
    public float relogio;




    // Start is called before the first frame update
    void Start()
    {
        // Prompts start hidden. Every image field must be assigned in the Inspector or these calls
        // throw.
        imagem.SetActive(false);
        imagem2.SetActive(false);
        imagem3.SetActive(false);
        imagem4.SetActive(false);
        imagem5.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Once the shared timer reaches 1, each prompt is hidden here. The raycast block later in
        // this same frame sets the images again, so that block decides what is shown when the
        // frame ends.
        if (abre == true)
        {
            relogio = relogio + Time.deltaTime;
        }
        if (relogio >= 1)
        {
            imagem.SetActive(false);
        }

        if (abre2 == true)
        {
            relogio = relogio + Time.deltaTime;
        }
        if (relogio >= 1)
        {
            imagem2.SetActive(false);
        }

        if (abre3 == true)
        {
            relogio = relogio + Time.deltaTime;
        }
        if (relogio >= 1)
        {
            imagem3.SetActive(false);
        }

        if (abre4 == true)
        {
            relogio = relogio + Time.deltaTime;
        }
        if (relogio >= 1)
        {
            imagem4.SetActive(false);
        }

        if (abre5 == true)
        {
            relogio = relogio + Time.deltaTime;
        }
        if (relogio >= 1)
        {
            imagem5.SetActive(false);
        }



        //-----------------------------------------------------------------

        if (abre == true && Abriu == false && Input.GetKeyDown(KeyCode.E))
        {
            // E opens the drawer only while it is aimed at and closed. The two bools get opposite
            // values so the Animator moves from one state to the other, and the prompt is hidden
            // after the action.
            Abriu = true;
            anm1.SetBool("abre1", true);
            anm1.SetBool("fecha1", false);
            imagem.SetActive(false);
        }
        // Q closes the drawer only if it is currently marked open, mirroring the E branch.
        if (abre == true && Abriu == true && Input.GetKeyDown(KeyCode.Q))
        {
            anm1.SetBool("abre1", false);
            anm1.SetBool("fecha1", true);
            Abriu = false;
            imagem.SetActive(false);

        }

        //--------------------------------------------------------------------------------
        if (abre2 == true && Abriu2 == false && Input.GetKeyDown(KeyCode.E))
        {
            // Works like drawer one, except the prompt image is left as the raycast sets it.
            Abriu2 = true;
            anm2.SetBool("abre2", true);
            anm2.SetBool("fecha2", false);
        }
        if (abre2 == true && Abriu2 == true && Input.GetKeyDown(KeyCode.Q))
        {
            anm2.SetBool("abre2", false);
            anm2.SetBool("fecha2", true);
            Abriu2 = false;

        }

        //-------------------------------------------------------------------------------
        if (abre3 == true && Input.GetKeyDown(KeyCode.E))
        {
            // Unlike the first two drawers, E here checks only the aim flag, so pressing it on an
            // open drawer writes the same open values again. Drawers four and five follow this
            // form.
            Abriu3 = true;
            anm3.SetBool("abre3", true);
            anm3.SetBool("fecha3", false);
        }
        if (abre3 == true && Abriu3 == true && Input.GetKeyDown(KeyCode.Q))
        {
            anm3.SetBool("abre3", false);
            anm3.SetBool("fecha3", true);
            Abriu3 = false;

        }

        //--------------------------------------------------------------------------
        if (abre4 == true && Input.GetKeyDown(KeyCode.E))
        {
            Abriu4 = true;
            anm4.SetBool("abre4", true);
            anm4.SetBool("fecha4", false);
        }
        if (abre4 == true && Abriu4 == true && Input.GetKeyDown(KeyCode.Q))
        {
            anm4.SetBool("abre4", false);
            anm4.SetBool("fecha4", true);
            Abriu4 = false;

        }
        //------------------------------------------------------------------
        if (abre5 == true && Input.GetKeyDown(KeyCode.E))
        {
            Abriu5 = true;
            anm5.SetBool("abre5", true);
            anm5.SetBool("fecha5", false);
        }
        if (abre5 == true && Abriu5 == true && Input.GetKeyDown(KeyCode.Q))
        {
            anm5.SetBool("abre5", false);
            anm5.SetBool("fecha5", true);
            Abriu5 = false;

        }



        //----------------------------------------------------------------------
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // The ray runs from the camera tagged MainCamera through the mouse for 1.5 units; a miss
        // clears every flag and prompt.
        RaycastHit hit;

        // On a hit, each of the five tags is tested on its own. The matching drawer gets its flag
        // and prompt turned on and the other four are turned off. A collider with any other tag
        // turns all five off.
        if (Physics.Raycast(ray, out hit, 1.5f))
        {
            // This line is visible only in the Scene view, or in the Game view with Gizmos on.
            Debug.DrawLine(ray.origin, hit.point);
            if (hit.collider.gameObject.tag == "Gaveta001")
            {

                abre = true;
                imagem.SetActive(true);

            }
            else
            {
                imagem.SetActive(false);
                abre = false;
            }

            if (hit.collider.gameObject.tag == "Gaveta002")
            {

                abre2 = true;
                imagem2.SetActive(true);

            }
            else
            {
                imagem2.SetActive(false);
                abre2 = false;
            }

            if (hit.collider.gameObject.tag == "Gaveta003")
            {

                abre3 = true;
                imagem3.SetActive(true);

            }
            else
            {
                imagem3.SetActive(false);
                abre3 = false;
            }

            if (hit.collider.gameObject.tag == "Gaveta004")
            {

                abre4 = true;
                imagem4.SetActive(true);

            }
            else
            {
                imagem4.SetActive(false);
                abre4 = false;
            }

            if (hit.collider.gameObject.tag == "Gaveta005")
            {

                abre5 = true;
                imagem5.SetActive(true);

            }
            else
            {
                imagem5.SetActive(false);
                abre5 = false;
            }
        }
        else
        {
            abre = false;
            abre2 = false;
            abre3 = false;
            abre4 = false;
            abre5 = false;
            imagem.SetActive(false);
            imagem2.SetActive(false);
            imagem3.SetActive(false);
            imagem4.SetActive(false);
            imagem5.SetActive(false);
        }

    }
}
