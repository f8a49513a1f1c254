using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Forces the door open with E while the player is inside the trigger. GetKeyDown fires once per
/// press, but each press before the colliders go off starts another tmp.
/// </summary>
public class forcarPorta : MonoBehaviour
{
    bool perto;
    public BoxCollider este;
    public BoxCollider info;
    public GameObject txt;
    public GameObject PivoTxt;

    public Animator anim;

    public GameObject som;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(perto == true && Input.GetKeyDown(KeyCode.E))
        {
            anim.SetBool("forcar", true);

            som.SetActive(true);

            StartCoroutine(tmp());
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            perto = true;
        }
    }

        private void OnTriggerExit(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            perto = false;
        }
    }

     IEnumerator tmp()
    {
        yield return new WaitForSeconds(1);
        // Both colliders are disabled 1 s after forcing, which stops the player from triggering it
        // again.
        este.enabled = false;
        info.enabled = false;
        perto = false;

        anim.SetBool("forcar", false);

        yield return new WaitForSeconds(0.5f);
        txt.SetActive(true);
        yield return new WaitForSeconds(1);
        // The animator is disabled 2.5 s after forcing, which freezes the door in its current
        // pose.
        anim.enabled = false;
        yield return new WaitForSeconds(2);
        PivoTxt.SetActive(false);
    }
}
