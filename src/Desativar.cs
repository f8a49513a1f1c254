using UnityEngine;

/// <summary>
/// Keeps desativador hidden until an object tagged "Player" enters this trigger.
/// </summary>
public class Desativar : MonoBehaviour
{
    public GameObject desativador;
    public BoxCollider este;


    // Start is called before the first frame update
    void Start()
    {
        desativador.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            // Nothing turns it off again, so the first entry is what counts.
            desativador.SetActive(true);
        }
    }
}
