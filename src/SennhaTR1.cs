using UnityEngine;
using UnityEngine.AI;

public class SennhaTR1 : MonoBehaviour
{
    /// <summary>
    /// Static, shared by all instances: true while a TR-tagged collider is inside; the latest enter
    /// or exit wins.
    /// </summary>
    public static bool TR1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("TR"))
        {
          TR1  = true;
            
        }
    }
    void OnTriggerExit(Collider other)
    {
        if(other.CompareTag("TR"))
        {
            TR1 = false;
        }
    }
   

}// FIM SCRIPT
