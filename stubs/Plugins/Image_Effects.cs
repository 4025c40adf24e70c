// Stand-in for Unity's Standard Assets image effects (Bloom, TiltShift, ContrastStretch) and the
// PerfectPixelCamera script: camera components the game only switches on and off. Nothing is drawn.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class Bloom : MonoBehaviour { }
	public class TiltShift : MonoBehaviour { }
	public class ContrastStretch : MonoBehaviour { }
}

public class PerfectPixelCamera : MonoBehaviour { }
