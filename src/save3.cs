using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Checkpoint 3. Update starts a new guardar every frame and writes Menu.save each frame.
/// </summary>
public class save3 : MonoBehaviour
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
        // This stores the previous value until the first coroutine sets Menu.save to 3 after 10
        // seconds.
        PlayerPrefs.SetInt("savedata", Menu.save);

    }

    IEnumerator guardar()
    {
        yield return new WaitForSeconds(10);
        savaImage.SetActive(true);
        Menu.save = 3;
        Debug.Log("save3");
        yield return new WaitForSeconds(4);
        PivoSavaImage.SetActive(false);



    }
}
