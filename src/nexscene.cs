using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class nexscene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A new 300-second coroutine starts every frame; the first one to finish loads "centro2".
		StartCoroutine (tmp ());
	}

	IEnumerator tmp() {

		yield return new WaitForSeconds (300f);

		SceneManager.LoadScene ("centro2");
		
	}
}
