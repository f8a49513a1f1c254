using UnityEngine;

public class senhaTR2 : MonoBehaviour
{
    /// <summary>
    /// The second TR slot, read by ChecarSenhaTR: true while a TR-tagged collider is inside.
    /// </summary>
    public static bool TR2;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("TR"))
        {
            TR2 = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("TR"))
        {
            TR2 = false;
        }
    }

}// FIM SCRIPT
