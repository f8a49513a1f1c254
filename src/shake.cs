using UnityEngine;

/// <summary>
/// Camera shake: while enabled, the object jumps around its resting local position every frame,
/// and it is put back there when disabled.
/// </summary>
public class shake : MonoBehaviour
{
    float forca = 0.05f;
    Vector3 posicaoInicial;

    void OnEnable()
    {
        posicaoInicial = transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        transform.localPosition = posicaoInicial + new Vector3(Random.Range(-forca, forca), Random.Range(-forca, forca), Random.Range(-forca, forca));
    }

    void OnDisable()
    {
        transform.localPosition = posicaoInicial;
    }
}// FIM SCRIPT
