/*
 * Runs an opening sequence. Start freezes the first-person controller and the pause script, and
 * timed coroutines reveal three caption texts. After 39 seconds, control is handed back, anim is
 * shown, the canvas is hidden and this object is deactivated.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.Characters.FirstPerson;

public class controleFilme2 : MonoBehaviour {
	public GameObject pause;
	public GameObject player;
	public GameObject anim;
	public GameObject cnvs;
	
	public GameObject pivotxt;
	public GameObject txt;
	

	public GameObject pivotxt2;
	public GameObject txt2;
	

	public GameObject pivotxt3;
	public GameObject txt3;


	// Use this for initialization
	void Start () {
		player.GetComponent<FirstPersonController> ().enabled = false;
		pause.GetComponent<Pause> ().enabled = false;

	
	}
	
	// Update is called once per frame
	void Update () {
		StartCoroutine (tmp ());
		StartCoroutine (tmp2 ());



	}

	IEnumerator tmp()
	{
		yield return new WaitForSeconds (39f);

		player.GetComponent<FirstPersonController> ().enabled = true;
		pause.GetComponent<Pause>().enabled = true;
		anim.SetActive (true);
		cnvs.SetActive (false);
		gameObject.SetActive (false);

	}

	/// <summary>
	/// Caption timing: txt appears at 5 s and its pivot is hidden at 12 s, txt2 appears at 14 s and
	/// is hidden at 21 s, txt3 appears at 23 s and is hidden at 30 s.
	/// </summary>
	IEnumerator tmp2()
	{
		yield return new WaitForSeconds (5f);
		txt.SetActive (true);

		yield return new WaitForSeconds (7f);
	
		pivotxt.SetActive (false);
		
		yield return new WaitForSeconds (2f);
		txt2.SetActive (true);
	
		yield return new WaitForSeconds (7f);
		
		pivotxt2.SetActive (false);

		yield return new WaitForSeconds (2f);
		txt3.SetActive (true);
		
		yield return new WaitForSeconds (7f);
		
		pivotxt3.SetActive (false);

	}
}
