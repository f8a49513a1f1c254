/*
 * Start launches tmp, which steps through the intro by waiting a fixed number of seconds before
 * each SetActive call. Each text panel is shown by enabling textN and later hidden by disabling
 * its pivoTxtN. Update watches for Space while podePular is set. On a skip it shows panel, hides
 * pivo, stops tmp, and starts tmp2, which reaches the same iniciarcena001 enable after 2 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Timed intro: loading screen, music, eight text panels, then enabling iniciarcena001. Space skips
/// the intro once the first text is showing.
/// </summary>
public class ControladorTexto : MonoBehaviour
{
    public GameObject paneldesativar;
    public GameObject Panelativar;
    public GameObject som;
    public GameObject pivosom;

    public GameObject camVideo;

    public GameObject load;
    
    public GameObject music;


    [Space(10)]
    public GameObject text1;
    public GameObject pivoTxt1; 
    [Space(10)]
    public GameObject text2;
    public GameObject pivoTxt2;
    [Space(10)]
    public GameObject text3;
    public GameObject pivoTxt3;
    [Space(10)]
    public GameObject text4;
    public GameObject pivoTxt4;
    [Space(10)]
    public GameObject text5;
    public GameObject pivoTxt5;
    [Space(10)]
    public GameObject text6;
    public GameObject pivoTxt6;
    [Space(10)]
    public GameObject text7;
    public GameObject pivoTxt7;
    [Space(10)]
    public GameObject text8;
    public GameObject pivoTxt8;

    /// <summary>
    /// Set by tmp once text1 appears; Update clears it after a skip so the skip runs only once.
    /// </summary>
    bool podePular;
    public GameObject txtPodePular;


    public GameObject panel;

    public GameObject coracao;

    



    public GameObject video;

    public GameObject pivo;
    public GameObject pivoload;
    /// <summary>
    /// Holds the running tmp enumerator so Update can stop that exact coroutine; StopCoroutine
    /// needs the same instance that was passed to StartCoroutine.
    /// </summary>
    IEnumerator rotina;







    // Start is called before the first frame update
    void Start()
    {
        // Hides the mouse cursor; nothing in this class shows it again.
        Cursor.visible = false;
        music.SetActive(false);
        


        txtPodePular.SetActive(false);
        rotina = tmp();
        StartCoroutine(rotina);
        
    }

    // Update is called once per frame
    void Update()
    {
        

        // Input.GetKey is true on every frame Space is held, so podePular is cleared inside the
        // block to keep tmp2 from starting again each frame.
        if (podePular == true && Input.GetKey(KeyCode.Space) == true)
        {
            panel.SetActive(true);
            pivo.SetActive(false);
            StartCoroutine(tmp2());
            // Stopping rotina halts tmp at its current wait, so none of its later SetActive calls
            // run; objects already switched on keep their state.
            StopCoroutine(rotina);
            podePular = false;
        }
    }

    IEnumerator tmp2()
    {
        yield return new WaitForSeconds(2);
        // iniciarcena001 must be on this same GameObject, or GetComponent returns null here.
        GetComponent<iniciarcena001>().enabled = true;
    }

    IEnumerator tmp()
    {
        // Timeline in seconds from Start: load hides at 5, music starts at 6, text1 and skipping
        // are enabled at 12, and pivoTxt1 hides at 19.
        yield return new WaitForSeconds(5);
        load.SetActive(false);
        yield return new WaitForSeconds(1);
        music.SetActive(true);
        yield return new WaitForSeconds(6);
        text1.SetActive(true);

        txtPodePular.SetActive(true);
        podePular = true;
        yield return new WaitForSeconds(7);
        pivoTxt1.SetActive(false);

        yield return new WaitForSeconds(2);
        text2.SetActive(true);
        yield return new WaitForSeconds(12);
        pivoTxt2.SetActive(false);

        yield return new WaitForSeconds(4);
        text3.SetActive(true);
        yield return new WaitForSeconds(7);
        pivoTxt3.SetActive(false);

        yield return new WaitForSeconds(2);
        text4.SetActive(true);
        yield return new WaitForSeconds(9);
        pivoTxt4.SetActive(false);

        yield return new WaitForSeconds(2);
        text5.SetActive(true);
        yield return new WaitForSeconds(7);
        pivoTxt5.SetActive(false);

        yield return new WaitForSeconds(2);
        text6.SetActive(true);
        yield return new WaitForSeconds(9);
        pivoTxt6.SetActive(false);

        yield return new WaitForSeconds(2);
        text7.SetActive(true);
        yield return new WaitForSeconds(10);
        pivoTxt7.SetActive(false);
        yield return new WaitForSeconds(2);
        // Adding the waits, text8 appears about 89 s after Start and pivoTxt8 hides at 94 s.
        text8.SetActive(true);

        pivoload.SetActive(false);

        yield return new WaitForSeconds(5);
        pivoTxt8.SetActive(false);

        yield return new WaitForSeconds(0.5f);
        som.SetActive(true);

        camVideo.SetActive(false);

        yield return new WaitForSeconds(0.3f);
        // Swaps paneldesativar for Panelativar about 94.8 s after Start, after som is enabled and
        // camVideo is turned off.
        paneldesativar.SetActive(false);
        Panelativar.SetActive(true);

        

        pivosom.SetActive(false);

        yield return new WaitForSeconds(4);
        // If the intro is not skipped, the same iniciarcena001 enable ends it about 4.8 s after the
        // last text hides.
        GetComponent<iniciarcena001>().enabled = true;







    }
}
