/*
 * Static wrappers that show and hide the native WP8PopUps preloader.
 */
using UnityEngine;
using WP8PopUps;

public class WP8NativeUtils {
	
	
	public static void ShowPreloader() {
		WP8PopUps.PopUp.ShowPreLoader(100);
	}

	public static void HidePreloader() {
		WP8PopUps.PopUp.HidePreLoader();
	}

}
