/*
 * Draws a 90-pixel square button labelled with text in the bottom-right corner.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class reclammavk : MonoBehaviour {
	public string text;

	void OnGUI() 
	{
		if (GUI.Button(new Rect(Screen.width - 90, Screen.height - 90, 90, 90), text)) 
		{
		}
	}

}
