using UnityEngine;

/// <summary>
/// Shows the push prompt while the player is looking at a "comoda" object within 1.5 units.
/// </summary>
public class infoComoda : MonoBehaviour
{
    public bool empurra;
    public GameObject txtEmpurra;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //Raio que verifica se o jogador esta colidindo
        RaycastHit hit; //Recebe o raio e verifica se o jogador esta colidindo

       if (Physics.Raycast(ray, out hit, 1.5f)) //Se tiver na distancia mininma e colidindo, determina o pejilei
        {
            Debug.DrawLine(ray.origin, hit.point);

            if (hit.collider.gameObject.tag == "comoda")
            {
                txtEmpurra.SetActive(true);
            }
            else
            {
                txtEmpurra.SetActive(false);
            }
        }
        else
        {
            txtEmpurra.SetActive(false);
        }
    }
}
