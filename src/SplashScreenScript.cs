/*
 * Shows the StartApp splash, then loads Shooting_scene asynchronously and copies its load progress
 * into a progress bar each frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SplashScreenScript : MonoBehaviour
{
	private AsyncOperation async;
	private UIProgressBar progressBar;
	private static bool sAutoAuthenticate = true;
	private int count=1;
	// Use this for initialization
	void Start ()
	{
		// A scene object named Bar with a UIProgressBar must exist, or this line throws.
		progressBar = GameObject.Find("Bar").GetComponent<UIProgressBar>();
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.showSplash();
		StartCoroutine(LoadALevel("Shooting_scene"));
	}

	// Update is called once per frame
	void Update ()
	{

	}

	IEnumerator LoadALevel(string levelName)
	{
		async = Application.LoadLevelAsync(levelName);
		// Yields once per frame, so the bar refreshes until loading finishes.
		while(!async.isDone)
		{
			progressBar.value = async.progress;
			yield return null;
		}
	}

}
