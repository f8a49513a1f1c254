/*
 * Ends this scene after the player enters the trigger: the first door is swapped for the second, a
 * slam object appears, a fading light replaces the lit object, and the next scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.SceneManagement;

public class colisorFinalcena03 : MonoBehaviour
{
    public GameObject porta1;
    public GameObject porta2;
    public GameObject portabate;
    private bool ativar;
    public GameObject luzaenfaquecendo;
    public GameObject desativarLuz;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (ativar == true)
        {
            porta1.SetActive(false);
            porta2.SetActive(true);
            StartCoroutine(tmp());
            // The flag is cleared right after the coroutine starts, so each entry starts the
            // sequence once.
            ativar = false;
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            ativar = true;
        }
    }

    IEnumerator tmp()
    {
        // Times from entry: the slam at 0.3 s, the light change at 30.3 s, and the load of "004"
        // at 90.3 s.
        yield return new WaitForSeconds(0.3f);
        portabate.SetActive(true);
        yield return new WaitForSeconds(30f);
        luzaenfaquecendo.SetActive(true);
        desativarLuz.SetActive(false);
        yield return new WaitForSeconds(60f);
        SceneManager.LoadScene("004");
    }
}
