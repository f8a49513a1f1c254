using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class nexxt : MonoBehaviour {
	public GameObject Panel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Any Player entry shows the panel and loads "CenaTexto" 2 seconds later.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.CompareTag ("Player")) {

			Panel.SetActive (true);
			StartCoroutine(tmp());
		}
	}

	IEnumerator tmp() {

		yield return new WaitForSeconds (2f);

		SceneManager.LoadScene ("CenaTexto");
	
	}
}
