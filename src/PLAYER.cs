using UnityEngine;

public class PLAYER : MonoBehaviour
{
    /// <summary>
    /// Static: one shared value for all scripts, not per instance.
    /// </summary>
    public static float VIDA = 100f;

    // Update is called once per frame
    void Update()
    {
        if (VIDA <= 0f)
        {
            Debug.Log("morreu");
        }
    }
}
