/*
 * On Start, loads scene "7" in the background and logs when loading finishes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class level3asin : MonoBehaviour
{
	IEnumerator Start()
	{
		AsyncOperation async = SceneManager.LoadSceneAsync("7");
		yield return async;
		Debug.Log("Loading complete");
	}
}
