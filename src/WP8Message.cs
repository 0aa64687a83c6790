/*
 * Create makes a WP8Message on a new GameObject, copies the title and message, and shows the
 * native popup. onPopUpCallBack runs OnComplete, dispatches complete, then destroys the object.
 */
using System;
using UnityEngine;
using UnionAssets.FLE;

public class WP8Message : WP8PopupBase {
	
	private static Action op;
	
	/// <summary>
	/// The empty default lets onPopUpCallBack invoke it with no subscribers.
	/// </summary>
	public Action OnComplete = delegate{};

	
	public static WP8Message Create(string title, string message)  {
		
		
		
		WP8Message nm =  new GameObject("WP8Message").AddComponent<WP8Message>();
		nm.title = title;
		nm.message = message;
		nm.init();
		
		return nm;
	}
	
	public void init() {
		WP8PopUps.PopUp.ShowMessage(title, message);
	}

	public void onPopUpCallBack() {
		OnComplete();
		dispatch("complete");
		GameObject.Destroy(this.gameObject);
	}
}
