/*
 * Plays a timed intro with the cursor hidden: it reveals two text objects and hides their pivots
 * in turn, then loads scene "003".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//PASSA DE CENA
using UnityEngine.SceneManagement;

public class cenatexto2 : MonoBehaviour
{

    // Start is called before the first frame update
    public GameObject texto1;
    public GameObject pivotexto1;
    public GameObject texto2;
    public GameObject pivotexto2;

    void Start()
    {
        Cursor.visible = false;

    }

    // Update is called once per frame
    void Update()
    {
        StartCoroutine(tmp());

    }

    IEnumerator tmp()
    {

        // The waits add up to 23 seconds: text one at 5 s, pivot one off at 10 s, text two at 12
        // s, pivot two off at 17 s, and the scene load at 23 s.
        yield return new WaitForSeconds(5f);
        texto1.SetActive(true);
        yield return new WaitForSeconds(5f);
        pivotexto1.SetActive(false);
        yield return new WaitForSeconds(2f);
        texto2.SetActive(true);
        yield return new WaitForSeconds(5f);
        pivotexto2.SetActive(false);
        yield return new WaitForSeconds(6f);
        SceneManager.LoadScene("003");
    }


}
