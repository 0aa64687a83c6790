using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnionAssets.FLE;

public class WPN_TextureLoader : EventDispatcher {
	
	private string _url;
	
	
	public static WPN_TextureLoader Create() {
		
		
		return new GameObject("WPN_TextureLoader").AddComponent<WPN_TextureLoader>();
	}
	
	
	
	
	public void LoadTexture(string url) {
		
		
		_url = url;
		
		StartCoroutine(LoadCoroutin());
		
		
	}
	
	/// <summary>
	/// StartCoroutine runs this up to the yield at once, so the request uses the url just set.
	/// </summary>
	private IEnumerator LoadCoroutin() {
		
		
		
		
		WWW www = new WWW(_url);
		yield return www;
		
		// Fires "loaded" with the texture once the download completes, or with null if it failed.
		dispatch("loaded", www.error == null ? www.texture : null);
	}
	
	
}
