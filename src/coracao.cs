/*
 * Drives the final knife sequence. A 1.5-unit ray from the mouse position sets flags and prompts
 * by tag. Looking at the knife and pressing E picks it up, swapping the semfaca collider for
 * usarfaca. Looking at an object tagged UsarFaca and pressing T plays the knife animation and
 * starts a timed ending, after which irMenu lets Space load the Menu scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class coracao : MonoBehaviour {

	public GameObject canvasFim;
	public BoxCollider facaObject;
	public GameObject facaOBJ;
	public GameObject txtfacaObject;
	public GameObject facaCanvas;
	private bool podepegar;
	public BoxCollider semfaca;
	public GameObject txtsemfaca;
	public BoxCollider usarfaca;
	public GameObject txtUsarfaca;
	public GameObject animacaofaca;
	private bool UsarFaca;
	public Animator anm;
	public GameObject PanelSusto;
	public GameObject somGlith;
	public GameObject Panelpreto;
	public GameObject musica;
	public bool irMenu;
	// Use this for initialization
	void Start () {
		irMenu = false;
		// Disabled until the knife is taken, so the ray cannot hit this collider before then.
		usarfaca.enabled = false;
		facaCanvas.SetActive (false);
		canvasFim.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
			if (irMenu && Input.GetKey (KeyCode.Space)) {

			SceneManager.LoadScene("Menu");
				
		}
	
		if(podepegar && Input.GetKey (KeyCode.E))
		{
			semfaca.enabled = false;
				usarfaca.enabled = true;
		facaObject.enabled = false;
		facaOBJ.SetActive (false);
		facaCanvas.SetActive (true);

		}
		if (UsarFaca && Input.GetKey (KeyCode.T)) {

			facaCanvas.SetActive (false);
			// With usarfaca off, the ray no longer reports this collider, so the T step cannot be
			// entered through it again.
			usarfaca.enabled = false;
			animacaofaca.SetActive (true);

			StartCoroutine (tmp ());
		}

		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast (ray, out hit, 1.5f)) {

			Debug.DrawLine (ray.origin, hit.point);
			if (hit.collider.gameObject.tag == "FacaObj") {
				
				podepegar = true;
				txtfacaObject.SetActive (true);
			} else {
				txtfacaObject.SetActive (false);
				
				podepegar = false;
			}
			
			
			if (hit.collider.gameObject.tag == "semfaca") {
				
			
				txtsemfaca.SetActive (true);
			} else {
				txtsemfaca.SetActive (false);
			
			}
			if (hit.collider.gameObject.tag == "UsarFaca") {
				
				UsarFaca = true;
				txtUsarfaca.SetActive (true);
			} else {
				txtUsarfaca.SetActive (false);
				UsarFaca = false;
			}



		} else {
			podepegar = false;
			UsarFaca = false;
			txtfacaObject.SetActive (false);
			txtsemfaca.SetActive (false);
			txtUsarfaca.SetActive (false);
		}

	}

	/// <summary>
	/// Ending timeline after T: scare panel at 3 s, glitch at 11 s, black panel at 11.54 s, end
	/// canvas at 13.54 s and menu input at 14.54 s; GlitchEffect must sit on this same object.
	/// </summary>
	IEnumerator tmp ()
	{
		yield return new WaitForSeconds (3f);
		PanelSusto.SetActive (true);
		anm.enabled = false;
		yield return new WaitForSeconds (8f);
		somGlith.SetActive (true);
		GetComponent<GlitchEffect>().enabled = true;
		yield return new WaitForSeconds (0.54f);
		Panelpreto.SetActive (true);
		yield return new WaitForSeconds (2f);
		canvasFim.SetActive (true);
		yield return new WaitForSeconds (1f);
		irMenu = true;

	}

}
