using UnityEngine;

public class circulo1 : MonoBehaviour
{
    public Transform pz1;
    private bool girar;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Rotation only happens while the E key is held and the player is inside this trigger.
        if (Input.GetKey(KeyCode.E) && girar == true)
        {
            // Turns one degree around Y per frame, so the turning speed follows the frame rate.
            pz1.transform.Rotate(0f, 1f, 0f);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            // The flag is set on enter and cleared on exit, so E does nothing outside the zone.
            girar = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            girar = false;
        }
    }
}
