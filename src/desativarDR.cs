using UnityEngine;

public class desativarDR : MonoBehaviour
{
    // Start is called before the first frame update

    public GameObject dr;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Hides dr when a collider tagged "piso" enters this trigger.
    /// </summary>
    private void OnTriggerEnter(Collider ot) {
        if(ot.CompareTag("piso"))
        {
            dr.SetActive(false);
        }
    }
}
