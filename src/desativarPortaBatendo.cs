using UnityEngine;

public class desativarPortaBatendo : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject porta;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// A collider tagged "Door" entering stops the door's Animator, freezing it where it is.
    /// </summary>
    private void OnTriggerEnter(Collider other) {
        if(other.CompareTag("Door"))
        {
            porta.GetComponent<Animator>().enabled = false;
           
            Debug.Log ("ativo");
        }
    }
}
