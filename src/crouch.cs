using UnityEngine;

public class crouch : MonoBehaviour
{

    

    /// <summary>
    /// Fetched in Start from this object, so a CharacterController must sit on it.
    /// </summary>
    private CharacterController charactercollider;
    public float alturaMin;
    public float alturaMax;


    private bool on;
    
    // Start is called before the first frame update
    void Start()
    {
        charactercollider = gameObject.GetComponent<CharacterController>();
    }

    // Update is called once per frame
    void Update()
    {
        // Height is reapplied every frame from the toggle. It starts at alturaMax, and C switches
        // between alturaMin and alturaMax.
        if(on == true)
        {
            charactercollider.height = alturaMin;
        }
        else if(on == false)
        {
            charactercollider.height = alturaMax;
        }
        


        if(Input.GetKeyDown(KeyCode.C))
        {
            on = !on;
        }

    }
}
