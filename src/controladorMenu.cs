/*
 * Plays an intro. Start hides both logos and the loading object. intro shows them 5, 12 and 19
 * seconds in and loads the scene named by nomePxmCena at 26 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class controladorMenu : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject logo;
    public GameObject logo2;
    public GameObject load;
    /// <summary>
    /// Scene that IrMenu loads. A value set in the Inspector replaces the "Menu" default.
    /// </summary>
    public string nomePxmCena = "Menu";

    void Start()
    {
        logo.SetActive(false);
        logo2.SetActive(false);
        load.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
       StartCoroutine(intro());
    }

    IEnumerator intro()
    {
        yield return new WaitForSeconds(5);

        logo.SetActive(true);

        yield return new WaitForSeconds(7);

        logo2.SetActive(true);

        yield return new WaitForSeconds(7);

        load.SetActive(true);

        yield return new WaitForSeconds(7);

        IrMenu();
     
    }

    void IrMenu()
    {
        SceneManager.LoadScene(nomePxmCena);
    }


}
