using UnityEngine;

public class DontDestroy : MonoBehaviour
{
    /// <summary>
    /// Keeps this GameObject alive across scene loads. A copy placed in a reloaded scene would add
    /// another instance.
    /// </summary>
    private void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
