/*
 * While the player stands in the trigger, the referenced script is enabled. Pressing E starts a
 * timed sequence: after a second the script and both colliders are disabled, then text is shown
 * and its pivot hidden three seconds later.
 */
using UnityEngine;
using System.Collections;

public class EventoPorta : MonoBehaviour {

	// Use this for initialization
	public bool perto;
	public MonoBehaviour script;
	public BoxCollider este;
	public BoxCollider info;


	public GameObject PivoTxt;
	public GameObject txt;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (perto && Input.GetKeyDown (KeyCode.E)) {


			StartCoroutine (tmp ());
		
		}
	}
	void OnTriggerEnter(Collider other){
		if (other.CompareTag ("Player")) {
		
			perto = true;
			script.enabled = true;

		}


	}

	void OnTriggerExit(Collider other){
		if (other.CompareTag ("Player")) {
			
			perto = false;
			script.enabled = false;
			
		}
		
		
	}

	IEnumerator tmp(){

		yield return new WaitForSeconds (1f);
		script.enabled = false;
		este.enabled = false;
		info.enabled = false;
		// Cleared so that later E presses no longer start the sequence.
		perto = false;
		
		yield return new WaitForSeconds (1f);
		txt.SetActive (true);
		yield return new WaitForSeconds (3f);
		PivoTxt.SetActive (false);
	}

}
