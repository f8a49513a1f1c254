using UnityEngine;

public class Menu : MonoBehaviour
{
    /// <summary>
    /// The number of the last checkpoint reached, written by save1 to save7.
    /// </summary>
    public static int save;
}
