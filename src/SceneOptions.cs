/*
 * Draws an immediate-mode settings panel that switches image effects on Camera1 and shows or hides
 * patSys. OnGUI runs on every GUI event, and settingsmenuactive picks whether only the Settings
 * button or the whole panel is drawn. The two effect toggles read the component's enabled flag on
 * each pass. The particle toggle keeps its own patsysactive flag next to the SetActive call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;

public class SceneOptions : MonoBehaviour {
	public bool settingsmenuactive;
	public GameObject Camera1, patSys;
	/// <summary>
	/// Divisors for the bottom-left button: with x = 2 and y = 2 on 1920x1080 it is 960 wide and
	/// 540 high, starting at y = 540.
	/// </summary>
	public float x = 2, y = 2;
	public bool patsysactive = true;
	void OnGUI () {
		if (settingsmenuactive == false)
			if (GUI.Button (new Rect (0, Screen.height - Screen.height / y, Screen.width / x, Screen.height / y), "Settings")) {
				settingsmenuactive = !settingsmenuactive;
			}

		if (settingsmenuactive == true) {
			// The box fills the screen above the bottom button, so with y = 2 on 1080 it is 540
			// high.
			GUI.Box (new Rect (0, 0, Screen.width, Screen.height - Screen.height / y), "Settings");
			if (GUI.Button (new Rect (0, Screen.height - Screen.height / y, Screen.width / x, Screen.height / y), "close the configuration")) {
				settingsmenuactive = !settingsmenuactive;
			}
// Camera1 must carry both ColorCorrectionCurves and VignetteAndChromaticAberration, because each
// pass reads their enabled flags.
if(Camera1.GetComponent<ColorCorrectionCurves>().enabled == true)
	{
				// Toggles stack in the left third, each a fifth of the screen high; Screen.height
				// is an int, so on 1080 the rows start at 0, 216 and 432.
				if (GUI.Button (new Rect (0, 0, Screen.width/3, Screen.height/5), "color correction OFF")) {
					Camera1.GetComponent<ColorCorrectionCurves>().enabled= false;
				}
	}else
				if (GUI.Button (new Rect (0, 0, Screen.width/3, Screen.height/5), "color correction ON")) {
					Camera1.GetComponent<ColorCorrectionCurves>().enabled= true;
				}

// The label follows this flag, not patSys itself, so it shows the last click made here.
if(patsysactive == true)
				if(GUI.Button(new Rect (0, 0 + Screen.height/5, Screen.width/3, Screen.height/5), "Particle_System_OFF")){
					patSys.SetActive(false);
					patsysactive = false;
}

if(patsysactive == false)
                if(GUI.Button(new Rect (0, 0 + Screen.height/5, Screen.width/3, Screen.height/5), "Particle_System_ON")){
					patsysactive = true;
					patSys.SetActive(true);
				}

if(Camera1.GetComponent<VignetteAndChromaticAberration>().enabled == true)
	{
                if(GUI.Button(new Rect (0, 0 + Screen.height/5*2, Screen.width/3, Screen.height/5), "VignetteAndAberration_OFF")){
                    Camera1.GetComponent<VignetteAndChromaticAberration>().enabled= false;
                }
	}else
                if(GUI.Button(new Rect (0, 0 + Screen.height/5*2, Screen.width/3, Screen.height/5), "VignetteAndAberration_ON")){
				  Camera1.GetComponent<VignetteAndChromaticAberration>().enabled= true;
 	           }
}
	}

}
