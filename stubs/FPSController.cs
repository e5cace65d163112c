// Stand-in for the first-person controller (FPSInputController, FPSController): the project only
// switches them on and off, so they do nothing.
using UnityEngine;

public class FPSInputController : MonoBehaviour
{
}

public class FPSController : MonoBehaviour
{
}
