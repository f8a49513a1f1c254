/*
 * Shows an info text while the player aims at an object tagged PortaInfo or doorEletric within 1.5
 * units of a mouse ray. While either text is being looked at, relogio grows by the frame time.
 * Once it reaches 1, both texts are set inactive each frame before the ray check. That check turns
 * the text back on in the same frame while it is still aimed at.
 */
using UnityEngine;

public class portaInfo : MonoBehaviour
{
    public GameObject txtPorta;
    public GameObject txtPortaEletric;

    bool visto;
    bool visto2;
    /// <summary>
    /// relogio is never reset, so once it reaches 1 it stays at or above 1 and both hide branches
    /// run on every frame.
    /// </summary>
    public float relogio;

    // Start is called before the first frame update
    void Start()
    {
        txtPorta.SetActive(false);
        txtPortaEletric.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // visto and visto2 add to the same relogio, so time spent on either door counts toward the
        // other's 1 s limit.
        if (visto == true)
        {

            relogio = relogio + Time.deltaTime;
        }
        if (relogio >= 1)
        {
            txtPorta.SetActive(false);
        }

        if (visto2 == true)
        {

            relogio = relogio + Time.deltaTime;
        }
        if (relogio >= 1)
        {
            txtPortaEletric.SetActive(false);
        }

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 1.5f))
        {
            Debug.DrawLine(ray.origin, hit.point);

            if (hit.collider.gameObject.tag == "PortaInfo")
            {
                txtPorta.SetActive(true);
                visto = true;
            }
            else
            {
                txtPorta.SetActive(false);
                visto = false;
            }


            if (hit.collider.gameObject.tag == "doorEletric")
            {
                txtPortaEletric.SetActive(true);
                visto2 = true;
            }
            else
            {
                txtPortaEletric.SetActive(false);
                visto2 = false;
            }

        }
    }
}
