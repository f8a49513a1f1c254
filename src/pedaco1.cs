/*
 * Shows a fragment's canvas after 2 s and the fragment object after 6 s, and marks the piece as
 * taken through the static pegou4 that Fragmento2 reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class pedaco1 : MonoBehaviour
{
    public GameObject pdc1;
    public static bool pegou4;

    public GameObject PIVOpdc1Canvas;
    public GameObject pdc1Canvas;

    public bool pedaco_1;

    // Start is called before the first frame update
    void Start()
    {
        pdc1Canvas.SetActive(false);
        pdc1.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame once enabled, so pegou4 is true from the first Update, and tmp is
        // started again on each frame.
        StartCoroutine(tmp());

        pedaco_1 = true;
        pegou4 = true;
    }

    IEnumerator tmp()
    {
        yield return new WaitForSeconds(2);
        pdc1Canvas.SetActive(true);

        yield return new WaitForSeconds(4);
        PIVOpdc1Canvas.SetActive(false);
        pdc1.SetActive(true);
    }
}
