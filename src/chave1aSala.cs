/*
 * Runs a key-and-door puzzle by looking at tagged objects within 1.5 units. E on the chave object
 * takes the key and swaps which colliders are active. After that, T while looking at achouchave
 * opens the door, plays AlenAnimation and shows Fragmento1. The input checks run before the
 * raycast, so they use the flags set on the previous frame.
 */
using UnityEngine;

public class chave1aSala : MonoBehaviour
{
    public GameObject txtChave;
    public GameObject txtFaltaChave;
    public GameObject txtachouChave;

    public BoxCollider B_chave;
    public BoxCollider B_faltachave;
    public BoxCollider B_achouChave;

    public GameObject KeyOBJ;
    public GameObject KeyCanvas;

    bool achouKey;

    bool vaiAbrir;

    public Animator anm;

    public GameObject AlenAnimation;

    public GameObject Fragmento1;

    // Start is called before the first frame update
    void Start()
    {
        // B_achouChave stays off until the key is taken, and Physics.Raycast does not hit disabled
        // colliders.
        B_achouChave.enabled = false;

        KeyCanvas.SetActive(false);

        anm.SetBool("abriu", false);

        Fragmento1.SetActive(false);

        AlenAnimation.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {

        // GetKey repeats this block on each frame T is held while vaiAbrir is true.
        if(vaiAbrir == true && Input.GetKey(KeyCode.T))
        {
            B_achouChave.enabled = false;
            anm.SetBool("abriu", true);
            AlenAnimation.SetActive(true);

            KeyCanvas.SetActive(false);

            Fragmento1.SetActive(true);
        }

        if(achouKey == true && Input.GetKey(KeyCode.E))
        {
          // Turning off B_faltachave and B_chave and turning on B_achouChave changes which
          // colliders the ray can hit from now on.
          B_faltachave.enabled = false;
          B_achouChave.enabled = true;
          KeyOBJ.SetActive(false);

          KeyCanvas.SetActive(true);

          B_chave.enabled = false;
        }

        

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //Raio que verifica se o jogador esta colidindo
        RaycastHit hit; //Recebe o raio e verifica se o jogador esta colidindo

       if (Physics.Raycast(ray, out hit, 1.5f)) //Se tiver na distancia mininma e colidindo, determina o pejilei
        {
            Debug.DrawLine(ray.origin, hit.point);

            if (hit.collider.gameObject.tag == "faltachave")
            {
                 txtFaltaChave.SetActive(true);
               
            }
            else
            {
                txtFaltaChave.SetActive(false);
            }

            // The tags are tested one after another on the same hit, so only the matching prompt
            // and flag are on after the three checks.
            if (hit.collider.gameObject.tag == "achouchave")
            {
                   txtachouChave.SetActive(true);
                   vaiAbrir = true;
            }
            else
            {
                txtachouChave.SetActive(false);
                vaiAbrir = false;
            }

            if (hit.collider.gameObject.tag == "chave")
            {
                txtChave.SetActive(true);
                achouKey = true;
            }
            else
            {
                txtChave.SetActive(false);
                achouKey = false;
            }



        }
        else
        {
            // No hit clears both action flags and all three prompts.
            vaiAbrir = false;
            achouKey = false;
            txtFaltaChave.SetActive(false);
            txtachouChave.SetActive(false);
            txtChave.SetActive(false);
        }
    }
}
