using UnityEngine;

public class desativarEfeitoVinho : MonoBehaviour
{
    // Start is called before the first frame update

    public GameObject panelAnimacao;
    public GameObject animeCam;
    public GameObject blur;
    public GameObject code1;
    public GameObject code2;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// When the player enters, the camera animation and motion blur stop and both code objects are
    /// hidden.
    /// </summary>
    private void OnTriggerEnter(Collider other) {
        if(other.CompareTag("Player"))
        {
            animeCam.GetComponent<Animator>().enabled = false;
            blur.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur2>().enabled = false;
            code1.SetActive(false);
            code2.SetActive(false);
        }

    }
}
