// Stand-in for Standard Assets' camera image effects (not their code): the scripts only switch
// them on and off, and nothing is drawn here.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class MotionBlur2 : MonoBehaviour { }
    public class DepthOfFieldDeprecated : MonoBehaviour { }
    public class Antialiasing : MonoBehaviour { }
    public class Fisheye : MonoBehaviour { }
    public class VignetteAndChromaticAberration : MonoBehaviour { }
}

namespace UnityStandardAssets.CinematicEffects
{
    public class AmbientOcclusion : MonoBehaviour { }
    public class MotionBlur : MonoBehaviour { }
}
