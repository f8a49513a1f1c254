/*
 * Lets the player collect four gold objects by looking at them and pressing E. Each frame a
 * 1.5-unit ray from the mouse position sets one flag and shows one prompt for each gold object
 * whose name matches the hit collider. The input checks run before the ray, so they read flags set
 * on the previous frame to hide the gold and play the pickup clip.
 */
using UnityEngine;

public class coletarOuro : MonoBehaviour {
	public GameObject ouro1;
	public GameObject ouro2;
	public GameObject ouro3;
	public GameObject ouro4;
	private bool pegar1;
	private bool pegar2;
	private bool pegar3;
	private bool pegar4;

	public GameObject TXTouro1;
	public GameObject TXTouro2;
	public GameObject TXTouro3;
	public GameObject TXTouro4;

	public AudioClip PikcUp;
	private AudioSource audio;




	// Use this for initialization
	void Start () {
		TXTouro1.SetActive (false);
		TXTouro2.SetActive (false);
		TXTouro3.SetActive (false);
		TXTouro4.SetActive (false);
		// Needs an AudioSource on this same object, since PlayOneShot above plays through it.
		audio = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {

		// GetKey, not GetKeyDown; the gold hides at once, so the raycast below clears its flag and
		// the pickup sound plays once.
		if (pegar1 && Input.GetKey(KeyCode.E))
		{
			ouro1.SetActive (false);
			audio.PlayOneShot (PikcUp);
		}

		if (pegar2 && Input.GetKey(KeyCode.E))
		{
			ouro2.SetActive (false);
			audio.PlayOneShot (PikcUp);
		}

		if (pegar3 && Input.GetKey(KeyCode.E))
		{
			ouro3.SetActive (false);
			audio.PlayOneShot (PikcUp);
		}

		if (pegar4 && Input.GetKey(KeyCode.E))
		{
			ouro4.SetActive (false);
			audio.PlayOneShot (PikcUp);
		}




		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;


		if (Physics.Raycast (ray, out hit, 1.5f)) {

			Debug.DrawLine (ray.origin, hit.point);
		
			// Matching is by exact GameObject name, so renaming ouro1 in the scene stops it from
			// being detected.
			if (hit.collider.gameObject.name == "ouro1") {
			
				pegar1 = true;
				TXTouro1.SetActive (true);
			
			} else {
			
				TXTouro1.SetActive (false);
				pegar1 = false;
			}


			if (hit.collider.gameObject.name == "ouro2") {

				pegar2 = true;
				TXTouro2.SetActive (true);

			} else {

				TXTouro2.SetActive (false);
				pegar2 = false;
			}

			if (hit.collider.gameObject.name == "ouro3") {

				pegar3 = true;
				TXTouro3.SetActive (true);

			} else {

				TXTouro3.SetActive (false);
				pegar3 = false;
			}

			if (hit.collider.gameObject.name == "ouro4") {

				pegar4 = true;
				TXTouro4.SetActive (true);

			} else {

				TXTouro4.SetActive (false);
				pegar4 = false;
			}


		} else {
			// Nothing within 1.5 units: every flag and prompt is cleared, so no gold can be taken
			// from farther away.
			pegar1 = false;
			pegar2 = false;
			pegar3 = false;
			pegar4 = false;
			TXTouro1.SetActive (false);
			TXTouro2.SetActive (false);
			TXTouro3.SetActive (false);
			TXTouro4.SetActive (false);
		}

	
	}
}
