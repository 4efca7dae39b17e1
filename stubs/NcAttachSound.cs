// Stand-in for NcAttachSound of the effects kit: a component that plays its sound while enabled.
using UnityEngine;

public class NcAttachSound : MonoBehaviour {
}
