using UnityEngine;

public class ativarObejetos : MonoBehaviour
{
    public GameObject ativar;

    public BoxCollider este;
    // Start is called before the first frame update
    void Start()
    {
        // Hidden at start; shown on the first player entry, when este is disabled.
        ativar.SetActive (false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
   void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            este.enabled = false;
            ativar.SetActive(true);
        }
    }
}// FIM SCRIPT
