/*
 * On player entry, enables the camera glitch and starts a timed chain of teleports through pos1 to
 * pos5. On exit, the glitch turns off after 2 seconds and the trigger is disabled 30 seconds
 * later.
 */
using UnityEngine;
using System.Collections;

public class coll2 : MonoBehaviour {
	public GameObject camGlitch;
	public Transform player;
	public BoxCollider este;
	public Transform pos1;
	public Transform pos2;
	public Transform pos3;
	public Transform pos4;
	public Transform pos5;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider other){
		if (other.CompareTag ("Player"))

		{
			camGlitch.GetComponent<GlitchEffect>().enabled = true;
			StartCoroutine (Tmp2 ());
		}
	}

	void OnTriggerExit (Collider other){
		if (other.CompareTag ("Player"))

		{

			StartCoroutine (Tmp ());

		}
	}

	IEnumerator Tmp ()
	{
		yield return new WaitForSeconds (2f);
		camGlitch.GetComponent<GlitchEffect>().enabled = false;
		yield return new WaitForSeconds (30f);
		este.enabled = false;

	}

	/// <summary>
	/// Delays add up from entry: pos1 at 5 s, pos2 at 6 s, pos3 at 11 s, pos4 at 12 s, pos5 at 16
	/// s.
	/// </summary>
	IEnumerator Tmp2 ()
	{
		yield return new WaitForSeconds (5f);
		player.transform.position =	pos1.transform.position;
		yield return new WaitForSeconds (1f);
		player.transform.position =	pos2.transform.position;
		yield return new WaitForSeconds (5f);
		player.transform.position =	pos3.transform.position;
		yield return new WaitForSeconds (1f);
		player.transform.position =	pos4.transform.position;
		yield return new WaitForSeconds (4f);
		player.transform.position =	pos5.transform.position;
	}

}
