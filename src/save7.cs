using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Checkpoint 7. Update starts a new guardar every frame and writes Menu.save each frame.
/// </summary>
public class save7 : MonoBehaviour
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
        // This stores the previous value until the first coroutine sets Menu.save to 7 after 3
        // seconds.
        PlayerPrefs.SetInt("savedata", Menu.save);

    }

    IEnumerator guardar()
    {
        yield return new WaitForSeconds(3);
        savaImage.SetActive(true);
        Menu.save = 7;
        Debug.Log("save7");
        yield return new WaitForSeconds(4);
        PivoSavaImage.SetActive(false);

    }
}
