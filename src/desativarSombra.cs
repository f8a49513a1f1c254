using UnityEngine;

public class desativarSombra : MonoBehaviour
{
    // Start is called before the first frame update

    public GameObject sombra;
    public GameObject luzsala;
    public GameObject somlampada;
    /// <summary>
    /// The lamp sound stays off until the player enters the trigger.
    /// </summary>
    void Start()
    {
        somlampada.SetActive(false);
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Player entry removes the shadow, turns off the room light and starts the lamp sound.
    /// </summary>
    private void OnTriggerEnter(Collider other) {
        if(other.CompareTag("Player"))
        {
            sombra.SetActive(false);
            luzsala.SetActive(false);
            somlampada.SetActive(true);
        }
    }
}
