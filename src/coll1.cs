/*
 * On player entry, enables a glitch effect on the camera and moves the player to Newplayer's
 * position. On exit, the effect switches off after 2 seconds; 30 seconds after that, this trigger
 * is disabled and newColl is activated.
 */
using UnityEngine;
using System.Collections;

public class coll1 : MonoBehaviour {

	public GameObject camGlitch;
	public Transform player;
	public Transform Newplayer;
	public BoxCollider este;
	public GameObject newColl;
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
			player.transform.position =	Newplayer.transform.position;
		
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
		newColl.SetActive (true);
	}

}
