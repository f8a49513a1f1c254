/*
 * Lets the player push a dresser after stepping into this trigger. Entry shows prompt text,
 * disables the trigger and sets a static flag; Update then moves the dresser while both W and E
 * are held, with its sound object active.
 */
using UnityEngine;
using System.Collections;



public class AcoaComoda : MonoBehaviour {
	public GameObject empurrarComoda;
	public GameObject PivoTxt;
	public GameObject txt;
	public BoxCollider este;
	/// <summary>
	/// Static, so every instance shares it; any collider leaving the trigger clears it.
	/// </summary>
	public static bool podeEmpurrar;
	public bool push;
	public Transform comoda;
	public float vel;

	public GameObject som;



	// Use this for initialization
	void Start () {
	
		empurrarComoda.SetActive (false);
		txt.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {
		if (podeEmpurrar && Input.GetKey (KeyCode.W) && Input.GetKey (KeyCode.E)) {
		
			push = true;

			som.SetActive (true);
		}
		else 
		{
			som.SetActive (false);
			push =false;


		}
	
		if (push) {
		
			// Scaled by frame time: with vel 2 the dresser moves 2 units per second along its own
			// forward axis.
			comoda.Translate (Vector3.forward*Time.deltaTime*vel);

		}

	}

	void OnTriggerEnter (Collider other){
		txt.SetActive (true);
		StartCoroutine (tmp ());
		este.enabled = false;
		podeEmpurrar = true;
	}

	void OnTriggerExit (Collider other){
			podeEmpurrar = false;
		
		
	}

		IEnumerator tmp(){

		yield return new WaitForSeconds (1f);
		empurrarComoda.SetActive (true);
			yield return new WaitForSeconds (3f);
			PivoTxt.SetActive (false);
		}



}
