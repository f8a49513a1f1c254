/*
 * Turns off lanterna while the player is inside this trigger and back on when they leave. It
 * switches between somEntra and somSai so the sound matches the side the player is on.
 */
using UnityEngine;

public class colisorApagarLuz : MonoBehaviour
{
    public GameObject lanterna;

    public GameObject somEntra;
    public GameObject somSai;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.CompareTag("Player"))
        {
            this.lanterna.SetActive(false);

            somEntra.SetActive(true);
            somSai.SetActive(false);
        }
    }

    void OnTriggerExit(Collider col)
    {
        if(col.CompareTag("Player"))
        {
            this.lanterna.SetActive(true);

            somEntra.SetActive(false);
            somSai.SetActive(true);
        }

    }
}
