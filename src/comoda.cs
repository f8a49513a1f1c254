/*
 * Opens and closes five drawers that the player looks at. Each frame a 1.5-unit ray from the mouse
 * position checks the hit object's tag; a match sets that drawer's abre flag and shows its prompt
 * image, and any other hit clears both. E sets the drawer's Abriu flag and switches its Animator
 * to the open parameters. Q, when Abriu is set, switches back to the close parameters. Input is
 * handled before the raycast, so keys act on flags from the previous frame.
 */
using UnityEngine;

public class comoda : MonoBehaviour {
	public GameObject imagem;
	public GameObject imagem2;
	public GameObject imagem3;
	public GameObject imagem4;
	public GameObject imagem5;
	public bool Abriu;
	public bool abre;
	public Animator anm1;
	public bool Abriu2;
	public bool abre2;
	public Animator anm2;
	public bool Abriu3;
	public bool abre3;
	public Animator anm3;
	public bool Abriu4;
	public bool abre4;
	public Animator anm4;
	public bool Abriu5;
	public bool abre5;
	public Animator anm5;
	/// <summary>
	/// Accumulates seconds while a drawer is targeted; one value is shared by all five drawers and
	/// is only ever increased in this class.
	/// </summary>
	public float relogio;
	// Use this for initialization
	void Start () {
		imagem.SetActive (false);
		imagem2.SetActive (false);
		imagem3.SetActive (false);
		imagem4.SetActive (false);
		imagem5.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
		if(abre)
		{
			relogio += Time.deltaTime;
		}
		if (relogio >= 1) {
			imagem.SetActive (false);
		}
			
		
		if (abre2)
		{
			relogio += Time.deltaTime;
		}
		if (relogio >= 1) {
			imagem2.SetActive (false);

		}

		if (abre3)
		{
			relogio += Time.deltaTime;
		}
		if (relogio >= 1) {
			imagem3.SetActive (false);

		}

		if (abre4)
		{
			relogio += Time.deltaTime;
		}
		if (relogio >= 1) {
			imagem4.SetActive (false);
			
		}

		if (abre5)
		{
			relogio += Time.deltaTime;
		}
		if (relogio >= 1) {
			imagem5.SetActive (false);

		}

		// The !Abriu check lets E act only on a closed drawer; this first drawer also hides its
		// prompt image on either key.
		if (abre && !Abriu && Input.GetKeyDown(KeyCode.E))
		{
			Abriu = true;			
			// Both bools are written, so exactly one of abre1 and fecha1 is true after each press.
			anm1.SetBool("abre1",true);
			anm1.SetBool("fecha1",false);
			imagem.SetActive (false);
		
		}

		// Q acts only when this drawer is marked open, and then marks it closed.
		if (abre && Abriu && Input.GetKeyDown(KeyCode.Q))
		{
			anm1.SetBool("abre1",false);
			anm1.SetBool("fecha1",true);
			Abriu = false;
			imagem.SetActive (false);
		}




		if (abre2 && !Abriu2 && Input.GetKeyDown(KeyCode.E))
		{
			Abriu2 = true;			
			anm2.SetBool("abre2",true);
			anm2.SetBool("fecha2",false);
			
		}
		
		if (abre2 && Abriu2 && Input.GetKeyDown(KeyCode.Q))
		{
			anm2.SetBool("abre2",false);
			anm2.SetBool("fecha2",true);
			Abriu2 = false;


		}
		// For drawers 3 to 5, E is accepted whether or not the drawer is already open; the same
		// open parameters are simply written again.
		if (abre3 && Input.GetKeyDown(KeyCode.E))
		{
			Abriu3 = true;			
			anm3.SetBool("abre3",true);
			anm3.SetBool("fecha3",false);
			
		}
		
		if (abre3 && Abriu3 && Input.GetKeyDown(KeyCode.Q))
		{
			anm3.SetBool("abre3",false);
			anm3.SetBool("fecha3",true);
			Abriu3 = false;
			
			
		}
		if (abre4 && Input.GetKeyDown(KeyCode.E))
		{
			Abriu4 = true;			
			anm4.SetBool("abre4",true);
			anm4.SetBool("fecha4",false);
			
		}
		
		if (abre4 && Abriu4 && Input.GetKeyDown(KeyCode.Q))
		{
			anm4.SetBool("abre4",false);
			anm4.SetBool("fecha4",true);
			Abriu4 = false;
			
			
		}

		if (abre5 && Input.GetKeyDown(KeyCode.E))
		{
			Abriu5 = true;			
			anm5.SetBool("abre5",true);
			anm5.SetBool("fecha5",false);
			
		}
		
		if (abre5 && Abriu5 && Input.GetKeyDown(KeyCode.Q))
		{
			anm5.SetBool("abre5",false);
			anm5.SetBool("fecha5",true);
			Abriu5 = false;
			
			
		}

		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;

		if (Physics.Raycast (ray, out hit, 1.5f)) {

		
			Debug.DrawLine (ray.origin, hit.point);
			// Tags are compared exactly, and the fifth drawer's tag begins with a capital G.
			if (hit.collider.gameObject.tag == "gavetaAbre") {

				abre = true;
				imagem.SetActive (true);
			} else {
				imagem.SetActive (false);
				abre = false;
			}
			
			
			if (hit.collider.gameObject.tag == "gavetaAbre2") {
				
				abre2 = true;
				imagem2.SetActive (true);
			} else {
				imagem2.SetActive (false);
				abre2 = false;
			}

			if (hit.collider.gameObject.tag == "gavetaAbre3") {
				
				abre3 = true;
				imagem3.SetActive (true);
			} else {
				imagem3.SetActive (false);
				abre3 = false;
			}
			if (hit.collider.gameObject.tag == "gavetaAbre4") {
				
				abre4 = true;
				imagem4.SetActive (true);
			} else {
				imagem4.SetActive (false);
				abre4 = false;
			}

			if (hit.collider.gameObject.tag == "GavetaAbre5") {
				
				abre5 = true;
				imagem5.SetActive (true);
			} else {
				imagem5.SetActive (false);
				abre5 = false;
			}
		} else {
			// No hit within 1.5 units clears every flag and image.
			abre = false;
			abre2 = false;
			abre3 = false;
			abre4 = false;
			abre5 = false;
			imagem.SetActive (false);
			imagem2.SetActive (false);
			imagem3.SetActive (false);
			imagem4.SetActive (false);
			imagem5.SetActive (false);
		}
	
	}
}
