using UnityEngine;

public class senha1olho : MonoBehaviour
{
    /// <summary>
    /// The first code slot, read by controleSenha: true while an "olho" collider is inside.
    /// </summary>
    public static bool senha1;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("olho"))
        {
            senha1 = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("olho"))
        {
            senha1 = false;
        }
    }

}// FIM SCRIPT
