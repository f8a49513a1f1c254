using UnityEngine;

public class desativarRadio : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject Radio;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Hides the radio object once the player enters this trigger.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            Radio.SetActive(false);
        }
    }
}
