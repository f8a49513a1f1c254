using UnityEngine;

/// <summary>
/// Enabled by ativarSenhaPino only while the player stands in its zone; holding E turns the cube.
/// </summary>
public class senhaPino1 : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.E))
        {
            // One degree around Y per frame, as circulo1 turns its piece.
            transform.Rotate(0f, 1f, 0f);
        }
    }
}// FIM SCRIPT
