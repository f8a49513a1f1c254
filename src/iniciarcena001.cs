/*
 * Loads scene 001 asynchronously on Start and shows the loading progress as a percentage each
 * frame until it finishes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class iniciarcena001 : MonoBehaviour {

	public Text progressTxt;
	// Use this for initialization
	void Start () {
		StartCoroutine (LoadsceneIN());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator LoadsceneIN()								
	{
		AsyncOperation sincro = SceneManager.LoadSceneAsync("001");
		progressTxt.enabled = true;
		while (!sincro.isDone) {
		
			// Unity reports load progress up to 0.9 before activation, so dividing by 0.9 maps it
			// to 0 to 1; for example, 0.45 shows 50%.
			float progress = Mathf.Clamp01(sincro.progress / 0.9f);
			progressTxt.text = (progress * 100) + "%";
		
			Debug.Log (sincro.progress);
			yield return null;
		}
	}

}
