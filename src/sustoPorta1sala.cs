using UnityEngine;

/// <summary>
/// A one-shot trigger that closes the door on first entry and then disables itself.
/// </summary>
public class sustoPorta1sala : MonoBehaviour
{
    public BoxCollider este;
    public Animator anim;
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
        if(other.CompareTag("Player"))
        {
            este.enabled = false;
            anim.SetBool("fecha", true);
        }
    }
}
