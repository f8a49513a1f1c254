/*
 * Runs a drinking sequence when E is held inside this object's trigger. It shows the animation
 * panel, starts the camera Animator and motion blur, freezes the first-person controller and
 * reveals code1 and code2. The trigger callbacks set podebebe and the interaction prompt. While
 * ativartempo is set, Update adds up seconds in tempo. Once that passes 6, it hides the panel,
 * activates desativadorVinho and gives control back.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Characters.FirstPerson;
public class SenhaVinho : MonoBehaviour
{
    private bool podebebe;
    public GameObject panelAnimacao;
    public GameObject animeCam;
    public GameObject blur;
    public float tempo;
    bool ativartempo;
    public GameObject desativadorVinho;
    public GameObject player;
    public GameObject code1,code2,interager;
    // Start is called before the first frame update
    void Start()
    {
        panelAnimacao.SetActive(false);
        animeCam.GetComponent<Animator>().enabled = false;
        blur.GetComponent<MotionBlur2>().enabled = false;
        desativadorVinho.SetActive(false);
        code1.SetActive(false);
        code2.SetActive(false);
        interager.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if(ativartempo)
        {
            time();
            if(tempo > 6.0f)
            {
                Debug.Log("maior que 6");
             
                panelAnimacao.SetActive(false);
                desativadorVinho.SetActive(true);
                // Reset so the next sequence again counts 6 seconds from zero.
                tempo = 0.0f;
                ativartempo = false;
                player.GetComponent<FirstPersonController>().enabled = true;
            }
        }
        // GetKey is true on every frame the key is held, so this block repeats each frame and sets
        // ativartempo again without resetting tempo.
        if (Input.GetKey(KeyCode.E) && podebebe)
        {
            blur.GetComponent<MotionBlur2>().enabled = true;
            panelAnimacao.SetActive(true);
            animeCam.GetComponent<Animator>().enabled = true;
            ativartempo = true;
            player.GetComponent<FirstPersonController>().enabled = false;
            code1.SetActive(true);
            code2.SetActive(true);
            interager.SetActive(false);


        }
    }
    void time()
    {
        // Adds the frame's elapsed seconds; at 60 fps each call adds about 0.0167, so 6 is passed
        // after about 360 frames.
        tempo = tempo + 1.0f * Time.deltaTime;
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            interager.SetActive(true);
            podebebe = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            interager.SetActive(false);
            podebebe = false;
        }
    }
  
} // FIM SCRIPT
