// Stand-in for Standard Assets' first-person controller (not its code): the scripts only switch
// it on and off.
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class FirstPersonController : MonoBehaviour { }
}
