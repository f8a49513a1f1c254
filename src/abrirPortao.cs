using UnityEngine;

public class abrirPortao : MonoBehaviour
{
    public GameObject portaofechado,portaoAbrindo;
    public GameObject alavanca,alanvancAnimada;
    bool pode;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Swaps the lever and closed gate for their animated versions; pode limits this to while
        // the player is inside the trigger.
        if (Input.GetKey(KeyCode.E) && pode)
        {
          alavanca.SetActive(false);
            alanvancAnimada.SetActive(true);
            portaofechado.SetActive(false);
            portaoAbrindo.SetActive(true);
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            pode = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            pode = false;
        }
    }
}// FIM SCRIPT
