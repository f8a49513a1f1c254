using UnityEngine;

public class ativarLuzanimada : MonoBehaviour
{
    public GameObject luznormal, luzAnimaa;
    public BoxCollider este;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            luzAnimaa.SetActive(true);
            luznormal.SetActive(false);
            // Disabling este stops its trigger events, so the swap runs once when este is this
            // trigger.
            este.enabled = false;
        }
    }
}// FIM SCRIPT
