using UnityEngine;

public class senha2u : MonoBehaviour
{
    /// <summary>
    /// The second code slot, read by controleSenha: true while a "u" collider is inside.
    /// </summary>
    public static bool senha2;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("u"))
        {
            senha2 = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("u"))
        {
            senha2 = false;
        }
    }

}// FIM SCRIPT
