using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Enabled by nexscenefinal after the end panel: loads scene "centro2" in the background.
/// </summary>
public class carregarcentro2 : MonoBehaviour {

	// Start is called when the component is first enabled
	void Start () {
		SceneManager.LoadSceneAsync ("centro2");
	}
}
