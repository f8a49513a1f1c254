/*
 * Once the static flags senha1olho.senha1 and senha2u.senha2 are both true, starts the camera
 * shake and the quake sounds and moves the player to posicao. One second later it deactivates its
 * own GameObject, which stops further Update calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class controleSenha : MonoBehaviour
{

    public Transform posicao;
    public Transform player;
    public GameObject somterrenoto;
    public GameObject camefctTerremoto;
    public GameObject som;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This is checked every frame, so these steps repeat each frame during the second before
        // tmp disables this object.
        if(senha1olho.senha1 && senha2u.senha2)
        {
            camefctTerremoto.GetComponent<shake>().enabled = true;
            somterrenoto.SetActive(true);
            player.transform.position = posicao.transform.position;
            StartCoroutine(tmp());
            som.SetActive(true);

        }
    }

    IEnumerator tmp()
    {
        yield return new WaitForSeconds(1);
        this.gameObject.SetActive(false);
    }
}
