/*
 * Splash screen: keeps the continue button disabled for one second, then blinks the tap label
 * until stopped, and on continue passes the next scene name and a loading-screen name to
 * SsSceneLoader.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;


public class SsSplashScreen : SsBaseMenu {
	
	[Header("Next Scene")]
	[Tooltip("Next scene to load when player clicks/taps on the screen.")]
	const string nextScene = "MenuScene";
	
	public Text tapToContinueLabel;
	public Button continueButton;
	
	[Tooltip("Show loading screen when loading the next scene.")]
	public bool showLoadingSceen = true;

	
	/// <summary>
	/// Seconds between label toggles, so one full on-off blink takes twice this: 1 s at 0.5.
	/// </summary>
	public float OnOffDelay = 0.5f;

	void Start () {
		// Started by string name, so the same name can be passed to StopCoroutine to stop the
		// blinking.
		StartCoroutine ("tapToContinueLabelRoutine");
	}
	
	//makes the "TAP TO CONTINUE" text blink
	IEnumerator tapToContinueLabelRoutine () {
		// Taps are ignored for the first second.
		continueButton.interactable=false;
		yield return new WaitForSeconds (1f); 
		continueButton.interactable=true;
		while(true) {
			tapToContinueLabel.enabled = !tapToContinueLabel.enabled;
			yield return new WaitForSeconds(OnOffDelay);

		}	
	}
	
	public void OnContinue () {
		SsSceneLoader.LoadScene(nextScene, "LoadingScreen");
	}
}
