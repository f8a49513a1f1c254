/*
 * After the player enters, a crying sound starts and an 80-second wait begins. Then the player's
 * camera and controller are disabled, the scare camera shows, and the atmosphere object turns off.
 * An effect sound and a panel follow, and "cenatexto3" loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Characters.FirstPerson;

public class colisorfinal : MonoBehaviour
{
    public GameObject camSusto;
    public GameObject cameraPlayer;
    public GameObject player;
    private bool ativo;
    public GameObject somefeito;
    public GameObject Panel;

    public GameObject desativarAtmosfera;
    /// <summary>
    /// This is public, so it can be set outside this class; while it is true, FixedUpdate keeps
    /// activating the scare camera.
    /// </summary>
    public bool susto;
    public GameObject ativarChoro;
    // Start is called before the first frame update
    void Start()
    {
        ativarChoro.SetActive(false);
    }

    void FixedUpdate()
    {
        if (susto == true)
        {
            camSusto.SetActive(true);
        }

        if (ativo == true)
        {
            StartCoroutine(tmp());
            ativo = false;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            ativarChoro.SetActive(true);
            ativo = true;
        }

    }

    IEnumerator tmp()
    {
        yield return new WaitForSeconds(80f);
        cameraPlayer.GetComponent<Camera>().enabled = false;
        player.GetComponent<FirstPersonController>().enabled = false;
        susto = true;
        desativarAtmosfera.SetActive(false);
        // Times from entry: the scare at 80 s, the sound at 84 s, the panel at 85 s, and the scene
        // load at 87 s.
        yield return new WaitForSeconds(4f);
        somefeito.SetActive(true);
        yield return new WaitForSeconds(1f);
        Panel.SetActive(true);
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene("cenatexto3");

    }
}
