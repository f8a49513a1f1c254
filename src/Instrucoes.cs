/*
 * Draws a red on-screen reminder about a shader project setting, plus a TUTORIAL button that opens
 * a web page.
 */
using UnityEngine;

public class Instrucoes : MonoBehaviour
{
    void OnGUI()
    {
        GUI.color = Color.red;
        GUI.Label(new Rect(Screen.width / 25f, Screen.height / 25f, Screen.width / 1.5f, Screen.height / 1.5f), "Edit > ProjectSettings > Graphics > AlwaysIncludedShaders > Add in list: 'GlassStainedBumpDistort' ");

        // At 1920x1080 the button is 320x90, placed at (1600, 990).
        if (GUI.Button(new Rect(Screen.width - (Screen.width / 6f), Screen.height - (Screen.height / 12f), Screen.width / 6, Screen.height / 12), "TUTORIAL"))
        {
            Application.OpenURL("https://www.youtube.com/sampletutorialchannel");
        }
    }
}
