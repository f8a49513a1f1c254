/*
 * Plays an intro. After seven seconds a video starts and a skip prompt appears, then texts come
 * and go on a fixed schedule before the carregarInicio component on nextscene is enabled. Start
 * keeps the running tmp in rotina so that a Space press can stop that exact run and switch to the
 * short iniciarCena2 ending. Both paths show load before enabling carregarInicio. The full path
 * reaches it through the iniciar flag checked in Update.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class introtexto : MonoBehaviour
{
    public MonoBehaviour nextscene;

    public GameObject video;
    
    public GameObject txt1;
    public GameObject pivotxt1;
    
    public GameObject txt2;
    public GameObject pivotxt2;

    public GameObject txt3;
    public GameObject pivotxt3;

    public GameObject txt4;
    public GameObject pivotxt4;

    public GameObject txt5;
    public GameObject pivotxt5;

    public GameObject txt6;
    public GameObject pivotxt6;

    public GameObject txt7;
    public GameObject pivotxt7;

    public GameObject txt72;
    public GameObject pivotxt72;

    bool iniciar;

public  GameObject pularTxt;
bool podePular;

public GameObject pivoVideo;

  public  GameObject PanelBlack;
    public GameObject load;
    public GameObject pivoskp;
    /// <summary>
    /// Holds the same enumerator that was passed to StartCoroutine. StopCoroutine needs this
    /// instance to halt that run.
    /// </summary>
    IEnumerator rotina;

     void Start()
    {
        iniciar = false;
        Cursor.visible = false;
        pularTxt.SetActive(false);
        load.SetActive(false);
        rotina = tmp();
        StartCoroutine(rotina);

    }

    // Update is called once per frame
    void Update()
    {

    if(iniciar)
    {
        // Runs every frame after iniciar is set and sets the same enabled flag again each time.
        nextscene.GetComponent<carregarInicio>().enabled = true;
         
    }

    // GetKey stays true while Space is held. Clearing podePular at once keeps this block to a
    // single run.
    if(podePular && Input.GetKey(KeyCode.Space))
    {
        StopCoroutine(rotina);
        podePular = false;
        pivoVideo.SetActive(false);
        PanelBlack.SetActive(true);
        StartCoroutine(iniciarCena2());
        video.SetActive(false);
    }
        
    }

    /// <summary>
    /// Skip ending: txt72 appears at 1 s, pivotxt72 goes off and load is shown at 6 s, and
    /// carregarInicio is enabled at 9 s.
    /// </summary>
    IEnumerator iniciarCena2()
    {
        yield return new WaitForSeconds(1);
                txt72.SetActive(true);
        yield return new WaitForSeconds(5);
        pivotxt72.SetActive(false);
        load.SetActive(true);
        yield return new WaitForSeconds(3);
         nextscene.GetComponent<carregarInicio>().enabled = true;
    }

      /// <summary>
      /// Main timeline: txt1 appears at 12 s, txt2 at 20, txt3 at 28, txt4 at 36, txt5 at 43, txt6
      /// at 50. The skip prompt pivot is hidden at 55 s, txt7 appears at 62, and iniciar is set at
      /// 69 s.
      /// </summary>
      IEnumerator tmp()
    {
        yield return new WaitForSeconds(7);
        video.SetActive(true);
        podePular = true;
        pularTxt.SetActive(true);
        yield return new WaitForSeconds(5);
        txt1.SetActive(true);

        yield return new WaitForSeconds(6);
        pivotxt1.SetActive(false);

        yield return new WaitForSeconds(2);
        txt2.SetActive(true);


        yield return new WaitForSeconds(6);
        pivotxt2.SetActive(false);

        yield return new WaitForSeconds(2);
        txt3.SetActive(true);

        yield return new WaitForSeconds(7);
        pivotxt3.SetActive(false);

        yield return new WaitForSeconds(1);
        txt4.SetActive(true);

        yield return new WaitForSeconds(5);
        pivotxt4.SetActive(false);

        yield return new WaitForSeconds(2);
        txt5.SetActive(true);

        yield return new WaitForSeconds(5);
        pivotxt5.SetActive(false);

        yield return new WaitForSeconds(2);
        txt6.SetActive(true);

        yield return new WaitForSeconds(5);
        pivoskp.SetActive(false);
        pivotxt6.SetActive(false);

        yield return new WaitForSeconds(7);
        txt7.SetActive(true);

        yield return new WaitForSeconds(5);
        pivotxt7.SetActive(false);

        yield return new WaitForSeconds(2);
        
        iniciar = true;
        load.SetActive(true);
    }
}
