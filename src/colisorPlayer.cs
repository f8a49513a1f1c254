/*
 * Destroys its own GameObject the first time a Player-tagged collider enters its trigger.
 */
using UnityEngine;

public class colisorPlayer : MonoBehaviour {




		
		void Start()
	{


	}

	void Update () {
		
	}

	void OnTriggerEnter(Collider other) {
		if (other.CompareTag ("Player")) {
			
			Destroy (this.gameObject);

		}
	}




 }
