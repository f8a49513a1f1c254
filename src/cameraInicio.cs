/*
 * Plays an opening sequence with the player's movement, camera and the Pause component switched
 * off. After 17.2 s (4 + 6 + 7.2), it hides the intro camera object, turns those three back on and
 * destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cameraInicio : MonoBehaviour
{
    public MonoBehaviour pauser;
    public Transform player;
    public GameObject cameraInicioss;
    public GameObject PivotxtMissao;
    public GameObject txtMissao;

    // Start is called before the first frame update
    void Start()
    {

        txtMissao.SetActive(false);

        player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().enabled = false;

        player.GetComponentInChildren<Camera>().enabled = false;

        pauser.GetComponent<Pause>().enabled = false;

    }

    // Update is called once per frame
    void Update()
    {
        // Update runs every frame, so tmp is started again on each frame; the first copy to finish
        // calls StopAllCoroutines, which ends the later copies, before Destroy.
        StartCoroutine(tmp());

        // The cursor is hidden and locked each frame until this object is destroyed.
        Cursor.visible = false;
        Screen.lockCursor = true;
    }

    IEnumerator tmp()
    {
        yield return new WaitForSeconds(4);
        txtMissao.SetActive(true);

        yield return new WaitForSeconds(6);
        PivotxtMissao.SetActive(false);

        yield return new WaitForSeconds(7.2f);
        cameraInicioss.SetActive(false);

        player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().enabled = true;

        player.GetComponentInChildren<Camera>().enabled = true;

        pauser.GetComponent<Pause>().enabled = true;

        StopAllCoroutines();

        Destroy(this.gameObject);
        
    }
}
