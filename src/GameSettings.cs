using UnityEngine;

public class GameSettings : MonoBehaviour
{
    public GameObject icone;
    public GameObject Player;
    
    // Use this for initialization
    void Start()
    {

    }
    /// <summary>
    /// A single bool parameter lets a UI Toggle's value event call this directly. Player must carry
    /// a Fisheye component.
    /// </summary>
    public void Toggle_Changed(bool newValeu)
    {
        Player.GetComponent<UnityStandardAssets.ImageEffects.Fisheye>().enabled = newValeu;
    }

    // Update is called once per frame
    void Update()
    {
        
    }


}
