/*
 * When the Player enters this trigger, swaps the day light for the evening one and moves the
 * player to novaPosicao. It also turns luz on and colisorsombra off. 120 seconds later it
 * activates novaPosicao2 and disables the este collider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class mudarPosicao : MonoBehaviour
{
    // Start is called before the first frame update
public Transform player;
public Transform novaPosicao;
    
    public GameObject luzdia ;
    public GameObject luztarde;
    public GameObject foto1;
    public GameObject novaPosicao2;

    public BoxCollider este;
    public GameObject luz;

    public GameObject colisorsombra;

    void Start()
    {
        luztarde.SetActive(false);
        novaPosicao2.SetActive(false);

    }


    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other) {
        if(other.CompareTag("Player"))
        {
            luzdia.SetActive(false);
            luztarde.SetActive(true);
            player.transform.position = novaPosicao.transform.position;
            StartCoroutine(tmp());
            luz.SetActive(true);
             colisorsombra.SetActive(false);
        


        }
    }

    /// <summary>
    /// este stays enabled during the wait, so another Player entry before then repeats the swap and
    /// the teleport and starts another timer.
    /// </summary>
    IEnumerator tmp()
    {
        yield return new WaitForSeconds(120);
         novaPosicao2.SetActive(true);
            este.enabled = false;
    }
}
