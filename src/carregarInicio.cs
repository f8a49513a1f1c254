using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Enabled by introtexto at the end of the intro: loads scene "Inicio" in the background.
/// </summary>
public class carregarInicio : MonoBehaviour {

	// Start is called when the component is first enabled
	void Start () {
		SceneManager.LoadSceneAsync ("Inicio");
	}
}
