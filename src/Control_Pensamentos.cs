/*
 * Shows a thoughts panel only while Tab is held, freeing the cursor and disabling the pause script
 * and first-person controller; releasing Tab reverses each step.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class Control_Pensamentos : MonoBehaviour {

	// Use this for initialization
	public GameObject panel;
	public MonoBehaviour _Pause;
	public GameObject player;
	void Start () {

		panel.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Tab)) {

			panel.SetActive (true);
			Cursor.visible = true;
			Screen.lockCursor = false;
			// Disabling the Pause component stops its Update from running while the panel is open;
			// _Pause must carry a Pause component.
			_Pause.GetComponent<Pause>().enabled = false;

			player.GetComponent<FirstPersonController> ().enabled = false;
		}



		if (Input.GetKeyUp (KeyCode.Tab)) {

			panel.SetActive (false);
			Cursor.visible = false;
			Screen.lockCursor = true;
			_Pause.GetComponent<Pause>().enabled = true;
			player.GetComponent<FirstPersonController> ().enabled = true;
		}



	}
}
