using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Checkpoint 1. Update starts a new guardar every frame and writes Menu.save each frame.
/// </summary>
public class save1 : MonoBehaviour
{
    public GameObject savaImage;
    public GameObject PivoSavaImage;


    // Start is called before the first frame update
    void Start()
    {
        savaImage.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        StartCoroutine(guardar());
        // This writes whatever Menu.save holds now, so it stores the old value until a coroutine
        // sets it to 1 after 10 seconds.
        PlayerPrefs.SetInt("savedata", Menu.save);

    }


    IEnumerator guardar()
    {
        yield return new WaitForSeconds(10);
        savaImage.SetActive(true);
        Menu.save = 1;

        Debug.Log("save1");
        yield return new WaitForSeconds(4);
        PivoSavaImage.SetActive(false);

    }
}
