/*
 * Keeps six camera image effects (depth of field, ambient occlusion, antialiasing, motion blur,
 * fisheye, and vignette with chromatic aberration) in step with six UI toggles, and saves each
 * choice in PlayerPrefs. Start restores each toggle from its saved key, and creates the key with 0
 * when it is absent. Every FixedUpdate then reads the toggles back into the int flags, writes
 * those flags to PlayerPrefs, and enables or disables the matching component on cameraEfeitos.
 * Each flag is 1 for on and 0 for off and has its own key: Efeitodeph, AOcc, Antialiasing,
 * EfeitoMotion, EfeitoFish or EfeitoVignette.
 */
using UnityEngine;
using UnityEngine.UI;

public class EfeitosImagem : MonoBehaviour
{

    //Ambiente
    [Header("Ambiente occlusion.")]
    public Toggle CaixaAmbienteOclusion;
    /// <summary>
    /// Holds 1 when ambient occlusion is on and 0 otherwise; each int flag below follows the same
    /// scheme for its own effect and toggle.
    /// </summary>
    int EfeitosAtivadosAO;

    [Space(10)]
    [Header("Antialiasing")]
    public Toggle Anti_Toogle;
    int EfeitosAntialiasing;
    [Header("Motion Blur")]
    [Space(10)]
    public Toggle Anti_Motion;
    int EfeitoMotion;
    [Space(10)]
    [Header("FishEye")]
    public Toggle Fish_Toogle;
    int EfeitoFish;

    [Header("Vignette And Chromatic")]
    public Toggle vignette_Toogle;
    int EfeitoVignette;

    [Header("deph")]
    public Toggle deph_Toogle;
    int Efeitodeph;

    /// <summary>
    /// Must carry all six effect components, because FixedUpdate fetches each one with GetComponent
    /// and sets enabled on the result every step.
    /// </summary>
    [Space(10)]
    public GameObject cameraEfeitos;
    // Use this for initialization
    void Start()
    {
        //DepthOfField

        if (PlayerPrefs.HasKey("Efeitodeph"))
        {
            // Only a stored 1 turns the toggle on; any other number, such as 2, leaves it off, and
            // the next FixedUpdate rewrites the key as 0 or 1.
            Efeitodeph = PlayerPrefs.GetInt("Efeitodeph");
            if (Efeitodeph == 1)
                deph_Toogle.isOn = true;
            else
                deph_Toogle.isOn = false;

        }
        else
        {
            // With no saved choice yet, the key is created with 0 so depth of field starts off;
            // the other five effects below default the same way.
            Efeitodeph = 0;
            PlayerPrefs.SetInt("Efeitodeph", Efeitodeph);
            deph_Toogle.isOn = false;
        }


        //AmbientOclusion
        if (PlayerPrefs.HasKey("AOcc"))
        {
            EfeitosAtivadosAO = PlayerPrefs.GetInt("AOcc");
            if (EfeitosAtivadosAO == 1)
                CaixaAmbienteOclusion.isOn = true;
            else
                CaixaAmbienteOclusion.isOn = false;
        }
        else
        {
            EfeitosAtivadosAO = 0;
            PlayerPrefs.SetInt("AOcc", EfeitosAtivadosAO);
            CaixaAmbienteOclusion.isOn = false;
        }

        //Antialiasing

        if (PlayerPrefs.HasKey("Antialiasing"))
        {
            EfeitosAntialiasing = PlayerPrefs.GetInt("Antialiasing");
            if (EfeitosAntialiasing == 1)
                Anti_Toogle.isOn = true;
            else
                Anti_Toogle.isOn = false;
        }
        else
        {
            EfeitosAntialiasing = 0;
            PlayerPrefs.SetInt("Antialiasing", EfeitosAntialiasing);
            Anti_Toogle.isOn = false;
        }

        if (PlayerPrefs.HasKey("EfeitoMotion"))
        {
            EfeitoMotion = PlayerPrefs.GetInt("EfeitoMotion");
            if (EfeitoMotion == 1)
                Anti_Motion.isOn = true;
            else
                Anti_Motion.isOn = false;
        }
        else
        {
            EfeitoMotion = 0;
            PlayerPrefs.SetInt("EfeitoMotion", EfeitoMotion);
            Anti_Motion.isOn = false;
        }
        if (PlayerPrefs.HasKey("EfeitoFish"))
        {
            EfeitoFish = PlayerPrefs.GetInt("EfeitoFish");
            if (EfeitoFish == 1)
                Fish_Toogle.isOn = true;
            else
                Fish_Toogle.isOn = false;
        }
        else
        {
            EfeitoFish = 0;
            PlayerPrefs.SetInt("EfeitoFish", EfeitoFish);
            Fish_Toogle.isOn = false;
        }
        if (PlayerPrefs.HasKey("EfeitoVignette"))
        {
            EfeitoVignette = PlayerPrefs.GetInt("EfeitoVignette");
            if (EfeitoVignette == 1)
                vignette_Toogle.isOn = true;
            else
                vignette_Toogle.isOn = false;
        }
        else
        {
            EfeitoVignette = 0;
            PlayerPrefs.SetInt("EfeitoVignette", EfeitoVignette);
            vignette_Toogle.isOn = false;
        }
    }

    void FixedUpdate()
    {
        // Runs before the component switches so that they follow the toggles as they are in this
        // step; it also rewrites all six keys on every physics step, whether or not anything
        // changed.
        SalvarPreferencias();

        // DepthOfField
        if (Efeitodeph == 1)
            cameraEfeitos.GetComponent<UnityStandardAssets.ImageEffects.DepthOfFieldDeprecated>().enabled = true;
        else
            cameraEfeitos.GetComponent<UnityStandardAssets.ImageEffects.DepthOfFieldDeprecated>().enabled = false;

        //AmbientOclusion
        if (EfeitosAtivadosAO == 1)
            cameraEfeitos.GetComponent<UnityStandardAssets.CinematicEffects.AmbientOcclusion>().enabled = true;
        else
            cameraEfeitos.GetComponent<UnityStandardAssets.CinematicEffects.AmbientOcclusion>().enabled = false;

        //Antialiasing

        if (EfeitosAntialiasing == 1)
            cameraEfeitos.GetComponent<UnityStandardAssets.ImageEffects.Antialiasing>().enabled = true;
        else
            cameraEfeitos.GetComponent<UnityStandardAssets.ImageEffects.Antialiasing>().enabled = false;

        if (EfeitoMotion == 1)
            cameraEfeitos.GetComponent<UnityStandardAssets.CinematicEffects.MotionBlur>().enabled = true;
        else
            cameraEfeitos.GetComponent<UnityStandardAssets.CinematicEffects.MotionBlur>().enabled = false;

        if (EfeitoFish == 1)
            cameraEfeitos.GetComponent<UnityStandardAssets.ImageEffects.Fisheye>().enabled = true;
        else
            cameraEfeitos.GetComponent<UnityStandardAssets.ImageEffects.Fisheye>().enabled = false;

        if (EfeitoVignette == 1)
            cameraEfeitos.GetComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>().enabled = true;
        else
            cameraEfeitos.GetComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>().enabled = false;



    }

    /// <summary>
    /// Copies each toggle's isOn into its flag as 1 or 0 and saves that flag under the same key
    /// Start reads, so a choice made now is restored the next time Start runs.
    /// </summary>
    void SalvarPreferencias()
    {

        //DepthOfField
        if (deph_Toogle.isOn)
            Efeitodeph = 1;
        else
            Efeitodeph = 0;

        // Saved straight after the flag is set, so the flag and its stored key match once this
        // method returns.
        PlayerPrefs.SetInt("Efeitodeph", Efeitodeph);


        //AmbientOclusion
        if (CaixaAmbienteOclusion.isOn)
            EfeitosAtivadosAO = 1;
        else
            EfeitosAtivadosAO = 0;

        PlayerPrefs.SetInt("AOcc", EfeitosAtivadosAO);


        //Antialiasing
        if (Anti_Toogle.isOn)
            EfeitosAntialiasing = 1;
        else
            EfeitosAntialiasing = 0;

        PlayerPrefs.SetInt("Antialiasing", EfeitosAntialiasing);

        if (Anti_Motion.isOn)
            EfeitoMotion = 1;
        else
            EfeitoMotion = 0;

        PlayerPrefs.SetInt("EfeitoMotion", EfeitoMotion);


        if (Fish_Toogle.isOn)
            EfeitoFish = 1;
        else
            EfeitoFish = 0;

        PlayerPrefs.SetInt("EfeitoFish", EfeitoFish);

        if (vignette_Toogle.isOn)
            EfeitoVignette = 1;
        else
            EfeitoVignette = 0;

        PlayerPrefs.SetInt("EfeitoVignette", EfeitoVignette);
    }

    /// <summary>
    /// Shows or hides all six toggles together; hidden toggles keep their isOn value, so the
    /// effects and saved keys stay as they were.
    /// </summary>
    void Opcoes(bool ativarOP)
    {
        CaixaAmbienteOclusion.gameObject.SetActive(ativarOP);
        Anti_Toogle.gameObject.SetActive(ativarOP);
        Anti_Motion.gameObject.SetActive(ativarOP);
        Fish_Toogle.gameObject.SetActive(ativarOP);
        deph_Toogle.gameObject.SetActive(ativarOP);
        vignette_Toogle.gameObject.SetActive(ativarOP);
    }
}
