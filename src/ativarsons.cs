using UnityEngine;

/// <summary>
/// A one-shot trigger: it turns the sound object on and then disables its own collider.
/// </summary>
public class ativarsons : MonoBehaviour
{
    public GameObject sons;
    public BoxCollider este;

    // Start is called before the first frame update
    void Start()
    {
        sons.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            sons.SetActive(true);
            este.enabled = false;
        }
    }
}
