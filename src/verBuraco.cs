using UnityEngine;

/// <summary>
/// Sets ativar, read by desativarLuz, once the player looks at a "buraco" object within 1.5 units.
/// </summary>
public class verBuraco : MonoBehaviour
{
    public static bool ativar;

    // Update is called once per frame
    void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //Raio que verifica se o jogador esta colidindo
        RaycastHit hit; //Recebe o raio e verifica se o jogador esta colidindo

        if (Physics.Raycast(ray, out hit, 1.5f) && hit.collider.gameObject.tag == "buraco")
        {
            ativar = true;
        }
    }
}
