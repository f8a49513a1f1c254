using UnityEngine;

/// <summary>
/// On player entry, one object is swapped for another, and the swap is never reversed.
/// </summary>
public class pratos : MonoBehaviour
{
    public GameObject desativa;
    public GameObject Ativa;

    // Start is called before the first frame update
    void Start()
    {
        Ativa.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerEnter(Collider otr)
    {
        if(otr.CompareTag("Player"))
        {
            desativa.SetActive(false);
            Ativa.SetActive(true);
        }
    }
}
