/*
 * Shows five image buttons in a centred column, and each loads the scene named in level1 to level5
 * when clicked. Update works out the button size from the screen every frame, and OnGUI lays the
 * buttons out around the screen centre using that size.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class select : MonoBehaviour {
	public string text1, text2, text3, text4, text5;
	public Texture2D textura;
	public string level1;
	public string level2;
	public string level3;
	public string level4;
	public string level5;
	public Texture2D backtexture;
	public Texture2D test1;
	public Texture2D test2;
	public Texture2D test3;
	public Texture2D test4;
	public float widthc = 2, heightc = 2,width = 1,height = 1;

	void Update(){
		// Screen.width divided by a float gives a float: with widthc = 2 on 1920, width = 960 *
		// 1.3 = 1248.
		width = Screen.width / widthc * 1.3f;
		height = Screen.height / heightc;
	}
	void OnGUI(){
		// Rows sit at -2, -1, 0, +1 and +2 heights from the centre; with heightc = 2 on 1080,
		// height is 540 and this top row starts at y = -540.
		if (GUI.Button (new Rect (Screen.width / 2 - width / 2, Screen.height / 2 - height * 2, width, height), backtexture)) {
			SceneManager.LoadScene(level1);
		}
		if (GUI.Button (new Rect (Screen.width / 2 - width / 2, Screen.height / 2 - height , width, height), test1)) {
			SceneManager.LoadScene(level2);
		}
		if (GUI.Button (new Rect (Screen.width / 2 - width / 2, Screen.height / 2, width, height), test2)) {
			SceneManager.LoadScene(level3);
		}
		if (GUI.Button (new Rect (Screen.width / 2 - width / 2, Screen.height / 2 + height, width, height), test3)) {
			SceneManager.LoadScene(level4);
		}
		if (GUI.Button (new Rect (Screen.width / 2 - width / 2, Screen.height / 2 + height * 2, width, height), test4)) {
			SceneManager.LoadScene(level5);
		}
	}
}
