/*
 * After 240 seconds, shows the end panel; half a second later, sets a flag that makes Update
 * enable the carregarcentro2 component on load, which Start disabled.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class nexscenefinal : MonoBehaviour {

	// Use this for initialization	
	public MonoBehaviour load;
	public bool ativarNOvacena;
	public GameObject PanelFim;
	void Start () {
		ativarNOvacena = false;
		load.GetComponent<carregarcentro2> ().enabled = false;

	}
	
	// Update is called once per frame
	void Update () {
		StartCoroutine (tmp ());

		if (ativarNOvacena) {

				load.GetComponent<carregarcentro2> ().enabled = true;

		}


	}

	IEnumerator tmp() {

		yield return new WaitForSeconds (240f);
		PanelFim.SetActive (true);
		
		yield return new WaitForSeconds (0.5f);
		ativarNOvacena = true;

		
	}
}
