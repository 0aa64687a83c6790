// Plain stand-ins for the Windows Phone 8 plug-in's native side: the phone's popups and preloader, the
// store's answer codes, and billing, where nothing is ever bought.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace WP8PopUps {
	public static class PopUp {
		public static bool preLoaderShown;
		public static string shownTitle, shownMessage;

		public static void ShowPreLoader(int timeout) => preLoaderShown = true;

		public static void HidePreLoader() => preLoaderShown = false;

		public static void ShowMessage(string title, string message) {
			shownTitle = title;
			shownMessage = message;
		}

		// The user pressed OK: the native side calls back the popup object by its name.
		public static void PressOk() => Host.scene.FirstOrDefault(g => g.name == "WP8Message")?.SendMessage("onPopUpCallBack");
	}
}

public enum WP8PurchaseCodes { SUCCESS, FAILED }

public class WP8ProductTemplate { }

public class WP8InAppPurchasesManager {
	public static readonly WP8InAppPurchasesManager instance = new WP8InAppPurchasesManager();
	public List<WP8ProductTemplate> products = new List<WP8ProductTemplate>();
}

public class WPNFeaturePreview : MonoBehaviour { }
