/*
 * Base class for popups: an event dispatcher that holds the title and message text.
 */
using UnityEngine;
using UnionAssets.FLE;

public class WP8PopupBase : EventDispatcher {
	
	public string title;
	public string message;
}
