using UnityEngine;

/// <summary>
/// Steam is shown only while the player stands inside the trigger.
/// </summary>
public class ativarSteam : MonoBehaviour
{
    public GameObject steam;

    // Start is called before the first frame update
    void Start()
    {
        steam.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            steam.SetActive(true);
        }

    }

    private void OnTriggerExit(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            steam.SetActive(false);
        }
    }
}
