// Stand-in for the engine's image effects, which are renderer parts: components that only hold enabled.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class ColorCorrectionCurves : MonoBehaviour { }

	public class VignetteAndChromaticAberration : MonoBehaviour { }
}
