/*
 * Shows three texts in turn with the cursor hidden, then loads scene "03". Update starts a new run
 * of tmp each frame. From a run's start, txt1 appears at 5 s, pivotxt1 goes off at 10, txt2
 * appears at 12, pivotxt2 goes off at 19, txt3 appears at 21, pivotxt3 goes off at 28, and the
 * scene loads at 35 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class cotroleCenatexto3 : MonoBehaviour
{
    // Start is called before the first frame update
     public GameObject pivotxt1;
    public GameObject txt1;

    public  GameObject pivotxt2;
    public GameObject txt2;

    public GameObject pivotxt3;
    public GameObject txt3;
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
        yield return new WaitForSeconds(5);
        txt1.SetActive(true);

        yield return new WaitForSeconds(5);
        pivotxt1.SetActive(false);

        yield return new WaitForSeconds(2);
        txt2.SetActive(true);
        
        yield return new WaitForSeconds(7);
        pivotxt2.SetActive(false);

        yield return new WaitForSeconds(2);
        txt3.SetActive(true);

        yield return new WaitForSeconds(7);
        pivotxt3.SetActive(false);

        yield return new WaitForSeconds(7);
        SceneManager.LoadScene("03");




    }
}
