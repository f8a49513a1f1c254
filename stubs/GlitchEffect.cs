// Stand-in for the camera glitch image effect (not its code): the scripts only switch it on and
// off, and nothing is drawn here.
using UnityEngine;

public class GlitchEffect : MonoBehaviour { }
