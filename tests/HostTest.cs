using System.Linq;
using UnityEngine;
using Xunit;

// The engine's scene and clock are shared: tests run one at a time, each on an empty scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class HostTest {
	protected HostTest() {
		Host.Reset();
		Random.InitState(3);
	}

	protected static GameObject Obj(string name, string tag = null, float x = 0, float y = 0) {
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	protected static int Count(string name) => Host.scene.Count(g => g.name == name);

	// A tap at a world point, for one frame.
	protected static void Press(float x, float y) {
		Input.mousePosition = new Vector3(x * 48 + 400, y * 48 + 240, 0);
		Input.pressed = true;
		Host.Frame();
	}
}
