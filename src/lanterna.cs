using UnityEngine;

public class lanterna : MonoBehaviour
{
    // Start is called before the first frame update

    public AudioClip acende;
    public AudioClip apaga;

    /// <summary>
    /// Found in Start on this object or its children. The light begins switched on.
    /// </summary>
    Light flashlight;
    private bool on = true;
    void Start()
    {
        flashlight = GetComponentInChildren<Light>();
        
    }

    // Update is called once per frame
    void Update()
    {
        // The light's enabled state follows on every frame. F flips it and plays acende or apaga.
        if(on == true)
        {
            flashlight.enabled = true;
        }
        else if(on == false)
        {
            flashlight.enabled = false;
        }

        if(Input.GetKeyDown(KeyCode.F))
        {
            on = !on;
            GetComponent<AudioSource>().PlayOneShot(on ? acende : apaga);
        }

        
    }
}
