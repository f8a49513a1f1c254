/*
 * Runs a timed scare sequence for the scene. Start hides the objects the sequence will reveal and
 * turns the camera shake off. tmp then switches objects on and off at fixed delays and ends by
 * loading scene "01". Update starts a new run of tmp each frame, and each run counts its own
 * delays. Setting ative hands control to FixedUpdate, which from then on keeps the player camera
 * and first-person controller off and the scare camera on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class controlador001 : MonoBehaviour
{
    // Start is called before the first frame update

    public GameObject cofre;
    public  GameObject fliker;
    public   GameObject cam;
    public  GameObject abajur;
    public   GameObject tmpAbajur;
    public   GameObject luznoite;
    public   GameObject desativarLuzNoite;
    public  GameObject somtremor;
    public   GameObject ambiente;

    [Space(20)]
    public   GameObject portafechada;
    public   GameObject portaAnimada;

    [Space(20)]
    public   GameObject luzes;
    
    public   GameObject somPorta;

    [Space(20)]
    public  GameObject camerasusto;
    public   GameObject desativarCam;
    public   GameObject somfinalsusto;
    public   GameObject panelPreto;

    public  GameObject playr;
    bool ative;

    public  GameObject somsustofinal;

    public GameObject foto1;
    public  GameObject foto2;
    public GameObject desativar;

    void Start()
    {   
        fliker.SetActive(false);
        tmpAbajur.SetActive(false);
        luznoite.SetActive(false);
        somtremor.SetActive(false);
        ambiente.SetActive(false);
        portaAnimada.SetActive(false);
        somPorta.SetActive(false);
        somsustofinal.SetActive(false);
        somfinalsusto.SetActive(false);
        panelPreto.SetActive(false);
        // Shake stays off until tmp turns it on. cam must carry a shake component or GetComponent
        // returns null and this line throws.
        cam.GetComponent<shake>().enabled = false;
        ative = false;

        foto1.SetActive(false);
        foto2.SetActive(false);


    }

    // Update is called once per frame
    void Update()
    {
        StartCoroutine(tmp());
    
    }

    /// <summary>
    /// Runs on every physics step once ative is set, so the player camera and controller are
    /// switched off again even if something else turns them back on.
    /// </summary>
    private void FixedUpdate() {
        if(ative)
        {
            desativarCam.GetComponent<Camera>().enabled = false;
            playr.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().enabled = false;
            camerasusto.SetActive(true);    
        }
    }

    /// <summary>
    /// Times counted from a run's start: foto1 at 140 s, foto2 at 200, door sound at 215, shake at
    /// 275, lamp swap at 278, door opens at 338, final sound at 343, ative at 403, black panel at
    /// 407, and scene "01" loads at 409 s.
    /// </summary>
    IEnumerator tmp()
    {
        yield return new WaitForSeconds(140);

        foto1.SetActive(true);
        fliker.SetActive(true);

        cofre.SetActive(false);
        
        yield return new WaitForSeconds(60);
        foto2.SetActive(true);
        yield return new WaitForSeconds(15);
        somPorta.SetActive(true);

        yield return new WaitForSeconds(60);
        cam.GetComponent<shake>().enabled = true;
        somtremor.SetActive(true);

        yield return new WaitForSeconds(3);
        ambiente.SetActive(true);
        abajur.SetActive(false);
        tmpAbajur.SetActive(true);
        luznoite.SetActive(true);
        desativarLuzNoite.SetActive(false);

        yield return new WaitForSeconds(60);
        portafechada.SetActive(false);
        portaAnimada.SetActive(true);
        luzes.SetActive(true);

        yield return new WaitForSeconds(5);
        somsustofinal.SetActive(true);

        yield return new WaitForSeconds(60);
        ative = true;
        desativar.SetActive(false);

        yield return new WaitForSeconds(3);
        somfinalsusto.SetActive(true);

        yield return new WaitForSeconds(1);
        panelPreto.SetActive(true);       

        yield return new WaitForSeconds(2);
        SceneManager.LoadScene("01");
    }
}
