using UnityEngine;

/// <summary>
/// Moves the look target to psB while W and LeftShift are held and to psA otherwise. vel is read
/// before it is updated, so the move lags input by one frame.
/// </summary>
public class correr : MonoBehaviour
{
    public Transform look;
    public Transform psA;
    public Transform psB;

    public float vel;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // vel is only ever set to 1 or 3 by this class, so exact float comparison holds for values
        // set here.
        if(vel == 3)
        {
            look.transform.position = psB.transform.position;
        }

        if(vel == 1)
        {
            look.transform.position = psA.transform.position;
        }
        
        if(Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.LeftShift))
        {
            vel = 3;
        }
        else
        {
            vel = 1;
        }
        
    }
}
