/*
 * Drives a scripted character on a timer: after 11.2 seconds its rotation snaps to rot's, and
 * after 13 seconds the Animator switches from "walk" to "esquerda", phone appears and the
 * animtedPessoa on destroyed is disabled.
 */
using UnityEngine;
using UnityEngine.AI;

public class animtedPessoa : MonoBehaviour
{
    Animator anm;
    public float tempo;
    public bool atv;
    public Transform rot;
    public Transform rot2;
    public GameObject phone;
    public Behaviour destroyed;
    // Start is called before the first frame update
    void Start()
    {
        anm = GetComponent<Animator>();
       
        anm.SetBool("esquerda", false);
    }

    void FixedUpdate()
    {
       relogio();

        

        if(tempo > 11.2)
        {
            transform.rotation = rot.transform.rotation;
        }
        if (tempo > 13 )
        {
          
            
            anm.SetBool("walk", false);
            anm.SetBool("esquerda", true);
            phone.SetActive(true);
            
           destroyed.GetComponent<animtedPessoa>().enabled = false;
        }

    }//FIM FixeUpdare

    void relogio()
    {
        // Inside FixedUpdate, Time.deltaTime returns the fixed step, so tempo counts physics time.
        tempo = tempo + 1.0f * Time.deltaTime;
    }


}// FIM SCRIPT
