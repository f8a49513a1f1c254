/*
 * Shows txtVapor while a 1-unit mouse ray hits an object tagged vapor. relogio counts up only
 * while pass is set.
 */
using UnityEngine;

public class vaporPassar : MonoBehaviour
{
    public GameObject txtVapor;
    public float relogio;

    bool pass;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (pass == true)
        {

            relogio = relogio + Time.deltaTime;
        }
        // relogio is never reset; past 1 this hides txtVapor each frame before the ray check,
        // which can show it again in the same frame.
        if (relogio >= 1)
        {
            txtVapor.SetActive(false);
        }

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 1f))
        {
            Debug.DrawLine(ray.origin, hit.point);

            if (hit.collider.gameObject.tag == "vapor")
            {
                txtVapor.SetActive(true);
                pass = true;
            }
            else
            {
                txtVapor.SetActive(false);
                pass = false;
            }


        }
    }
}
