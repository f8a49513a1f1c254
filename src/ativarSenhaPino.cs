using UnityEngine;

public class ativarSenhaPino : MonoBehaviour
{
    public GameObject cubo;
    // Start is called before the first frame update
    void Start()
    {
        // senhaPino1 on cubo runs only while the player stands inside this trigger; it is disabled
        // at start and on exit.
        cubo.GetComponent<senhaPino1>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            cubo.GetComponent<senhaPino1>().enabled = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            cubo.GetComponent<senhaPino1>().enabled = false;
        }
    }
}// FIM SCRIPT
