/*
 * Pauses and resumes the game on Escape or the Cancel button, and keeps a slider-driven master
 * volume saved in PlayerPrefs. Each frame the slider value is written to the "VOLUME" key and
 * applied to AudioListener.volume, so the slider is what sets the volume. The pausado flag chooses
 * whether a key press calls Pausar or DesPause, and these two switch the pause screen, time scale,
 * player controller and audio pause together.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using UnityStandardAssets.Characters.FirstPerson;
public class Pause : MonoBehaviour {

    public GameObject tela;
    public string nomeCenaJogo = "Menu";
    private bool pausado;
    public Transform Player;
    float VOLUME;
    public Slider BarraVolume;

	// Use this for initialization
	void Start () {
        tela.SetActive(false);
        pausado = false;
		Screen.lockCursor = true;
        AudioListener.pause = false;
        Cursor.visible = false;

        BarraVolume.minValue = 0;
        BarraVolume.maxValue = 1;

        BarraVolume.value = 0.5f;
        // With no saved key, the key is created at full volume 1; otherwise the stored value,
        // within the slider's 0 to 1 range, is restored.
        if (PlayerPrefs.HasKey("VOLUME"))
        {
            VOLUME = PlayerPrefs.GetFloat("VOLUME");
            BarraVolume.value = VOLUME;
            
        }
        else
        {
            PlayerPrefs.SetFloat("VOLUME",1);
            BarraVolume.value = 1;
        }

    }
	
	// Update is called once per frame
	void Update () {

        PlayerPrefs.SetFloat("VOLUME", BarraVolume.value);
        VOLUME = PlayerPrefs.GetFloat("VOLUME");
        AudioListener.volume = VOLUME;

        // Update keeps running while timeScale is 0, so this check can still unpause.
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetButtonDown("Cancel"))
        {
            if (pausado == false)
            {
                Pausar();
                Cursor.visible = true;
				Screen.lockCursor = false;
            }
            else
            {
                Cursor.visible = false;
				Screen.lockCursor = true;
                DesPause();
            }
        }
	}

    public void Pausar()
    {
        pausado = true;
        tela.SetActive(true);
        // At 0, Time.deltaTime becomes 0, which freezes time-scaled motion and physics.
        Time.timeScale = 0;
        Player.GetComponent<FirstPersonController>().enabled = false;
        AudioListener.pause = true;

    }
    public void DesPause()
    {
        pausado = false;
        Time.timeScale = 1;
        tela.SetActive(false);
        Player.GetComponent<FirstPersonController>().enabled = true;
        AudioListener.pause = false;
    }
    public void SairMenu()
    {
        // timeScale and AudioListener.pause are global, so they are reset here or the loaded scene
        // would start frozen and silent.
        Time.timeScale = 1;
        AudioListener.pause = false;
        SceneManager.LoadScene(nomeCenaJogo);
    }
    public void volume()
    {
        VOLUME = BarraVolume.value;
    }
    public void controleJogo()
    {

    }
    
}//FIM DO SCRIPT
