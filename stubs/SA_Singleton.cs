// Small replacement for the plug-ins' SA_Singleton: one shared T on its own GameObject, made on first use.
using UnityEngine;

public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour, new() {
	static T shared;

	public static T instance => shared ? shared : shared = new GameObject(typeof(T).Name).AddComponent<T>();
}
