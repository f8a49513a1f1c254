using UnityEngine;

/// <summary>
/// Spins around local Y at 3 degrees per second times vel. vel 2 gives 6 degrees per second.
/// </summary>
public class rotateEixo : MonoBehaviour
{
    public float vel = 1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(0, 3 * Time.deltaTime * vel, 0);
    }
}
