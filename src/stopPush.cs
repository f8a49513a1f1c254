using UnityEngine;

/// <summary>
/// Stops pushing when this collider meets an object tagged "stopPush". podeEmpurrar is a static
/// member of AcoaComoda.
/// </summary>
public class stopPush : MonoBehaviour
{
    public BoxCollider este;
    public BoxCollider collEmpurrar;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
       if(other.CompareTag("stopPush"))
        {
            AcoaComoda.podeEmpurrar = false;
            este.enabled = false;
            collEmpurrar.enabled = false;
        }
    }
}
