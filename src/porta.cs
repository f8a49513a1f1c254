using UnityEngine;

/// <summary>
/// The door. djintor1 and portaCadeado keep it disabled while it is live or locked; enabled, E
/// opens it while the player is inside its trigger.
/// </summary>
public class porta : MonoBehaviour
{
    bool perto;
    Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (perto && Input.GetKey(KeyCode.E))
        {
            anim.SetBool("abre", true);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            perto = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            perto = false;
        }
    }
}// FIM SCRIPT
