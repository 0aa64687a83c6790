/*
 * Keeps a green Back button alive across scene loads that returns to the scene that was active
 * when the button was created.
 */
using System;
using UnityEngine;


public class WP8NativePreviewBackButton : WPNFeaturePreview {

	private string initalSceneName = "scene";


	public static WP8NativePreviewBackButton Create () {
		GameObject button = new GameObject("BackButton");
		return button.AddComponent<WP8NativePreviewBackButton>();
	}


	void Awake () {
		DontDestroyOnLoad(this.gameObject);
		
		// Awake runs on AddComponent inside Create, so the return target is the scene active at
		// creation.
		initalSceneName = Application.loadedLevelName;

	}

	void OnGUI () {

		float buttonWidth = 120f;

		// With a width of 120, the button sits at x = Screen.width - 144 and y = 24, and it is 48
		// high.
		float buttonX = Screen.width - buttonWidth * 1.2f;
		float buttonY = buttonWidth * 0.2f;

		// The button is hidden while the starting scene itself is loaded.
		if(!Application.loadedLevelName .Equals(initalSceneName)) {


			Color oldColor = GUI.color;

			GUI.color = Color.green;
			if(GUI.Button(new Rect(buttonX, buttonY, buttonWidth, buttonWidth * 0.4f), "Back")) {
				Application.LoadLevel(initalSceneName);
			}

			GUI.color = oldColor;

		}

	}
}
