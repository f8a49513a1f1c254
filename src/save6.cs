using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Checkpoint 6. Update starts a new guardar every frame and writes Menu.save each frame.
/// </summary>
public class save6 : MonoBehaviour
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
        // This stores the previous value until the first coroutine sets Menu.save to 6 after 3
        // seconds.
        PlayerPrefs.SetInt("savedata", Menu.save);

    }

    IEnumerator guardar()
    {
        yield return new WaitForSeconds(3);
        savaImage.SetActive(true);
        Menu.save = 6;
        Debug.Log("save6");
        yield return new WaitForSeconds(4);
        PivoSavaImage.SetActive(false);

    }
}
