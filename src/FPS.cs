/*
 * Counts frames over two-second windows and draws the frame rate as a label colored red, yellow or
 * green.
 */
using UnityEngine;

public class FPS : MonoBehaviour
{
	public float fps;
	public float acmuletion;
	public float time = 2.0f;
public int h;


	void Start ()
	{
	
	}
	void Update(){
	
		time -= Time.deltaTime;
		acmuletion++;
	
		if(time <= 0) {
			// The count covers one two-second window, so 120 frames gives 60.
			fps = acmuletion / 2;
			time = 2.0f;
			acmuletion = 0;
				
		}
			
	}
	
	void OnGUI(){


		h = Screen.height;

		GUIStyle tempstyle = new GUIStyle();
		if(fps < 10){
			tempstyle.normal.textColor = Color.red;
		}
		if(fps >= 10 & fps < 20){
			tempstyle.normal.textColor = Color.yellow;
		}
		if(fps >= 20){
			tempstyle.normal.textColor = Color.green;
		}
		// Font height is a twentieth of screen height, e.g. 1080 gives 54.
		tempstyle.fontSize = h * 2 / 40;
		GUILayout.Label("FPS = " + fps, tempstyle);
		
	}
}
