/*
 * Pause menu with a volume slider. Escape or Cancel switches between Pausar, which shows the menu,
 * stops time and pauses audio, and DesPause, which undoes each of these; the cursor is freed only
 * while paused. Every frame, the slider value is saved to PlayerPrefs and applied as the global
 * listener volume.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class pause3rd : MonoBehaviour {
	public GameObject tela;
	private bool pausado;
	private float VOLUME;
	public Slider BarraVolume;

	// Use this for initialization
	void Start () {
		tela.SetActive (false);
		pausado = false;
		Screen.lockCursor = true;
		AudioListener.pause = false;
		Cursor.visible = false;

		BarraVolume.minValue = 0;
		BarraVolume.maxValue = 1;
		BarraVolume.value = 0.5f;

		// A saved volume overrides the 0.5 default; with none saved, 1 is stored and shown
		// instead.
		if (PlayerPrefs.HasKey ("VOLUME")) {
		
			VOLUME = PlayerPrefs.GetFloat ("VOLUME");
			BarraVolume.value = VOLUME;
		
		} else {
		PlayerPrefs.SetFloat ("VOLUME",1);
			BarraVolume.value = 1f;
		}
	}
	
	// Update is called once per frame
	void Update () {
		PlayerPrefs.SetFloat ("VOLUME", BarraVolume.value);
		VOLUME = PlayerPrefs.GetFloat ("VOLUME");
		
		AudioListener.volume = VOLUME;
	
		if (Input.GetKeyDown (KeyCode.Escape) || Input.GetButtonDown("Cancel")) {
		
		
			if (pausado == false) {
			
				Pausar ();
				Cursor.visible = true;
				Screen.lockCursor = false;
				
			} else {//Seno, DesPausa
				Cursor.visible = false;
				Screen.lockCursor = true;
				DesPause ();
			}// Fecha Seno
		}
	}

	public void Pausar()
	{
		pausado = true;
		tela.SetActive (true);
		Time.timeScale = 0f;
		AudioListener.pause = true;
	}

	public void DesPause()
	{
		pausado = false;
		Time.timeScale = 1;
		tela.SetActive (false);
		AudioListener.pause = false;
	}

	public void SairMenu()
	{
		// Time scale and audio pause are reset before leaving, because both are global and would
		// otherwise carry into the Menu scene.
		Time.timeScale = 1;
		AudioListener.pause = false;
		// Scene names must match the build settings exactly.
		SceneManager.LoadScene("Menu");
	}

	public void volume()
	{
		VOLUME = BarraVolume.value;
	}
	public void controleJogo()
	{
		
	}
}
