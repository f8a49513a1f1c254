using UnityEngine;

public class colisorAtivarLanterna : MonoBehaviour
{


    public GameObject lanterna;
    public GameObject somassustar;
    // Start is called before the first frame update
    void Start()
    {
        // The flashlight and the scare sound start hidden, so they only appear once the player
        // enters.
        lanterna.SetActive(false);
        somassustar.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }


    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            // The zone is not disabled, so entering again switches both on again.
            somassustar.SetActive(true);
            lanterna.SetActive(true);
        }

    }
}
