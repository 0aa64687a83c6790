// The start: does the host's part for the game's first screen on the stand-in engine, and no more.
using System.Linq;
using UnityEngine;

public static class FirstScreen {
	/// <summary>
	/// Targets go on this layer and the player's death mask is built from it, so both must change
	/// together.
	/// </summary>
	public const int enemyLayer = 8;

	// The menu character, the target spawner, a ground strip, and the player and score prefabs.
	public static GameObject Build() {
		var diem = Host.Prefab("Diem");
		diem.AddComponent<TextMesh>();
		diem.AddComponent<HienThiDiem>();
		var playDead = Host.Prefab("playDead");
		var timeDead = playDead.AddComponent<TimeDead>();
		// Kind 1 makes the timer load the next level instead of only removing its object. timeDead
		// is in seconds.
		timeDead.loai = 1;
		timeDead.timeDead = 1;
		var player = Host.Prefab("Player");
		player.tag = "Play";
		player.AddComponent<swipe>().demo = Host.Prefab("demo");
		var death = player.AddComponent<VaChamPlayer>();
		death.playDead = playDead;
		// Bit 8 gives a mask of 256, which matches the layer that Target puts every target on.
		death.dich = 1 << enemyLayer;
		death.vt1 = player.transform;
		var spawner = new GameObject("GoiDich").AddComponent<GoiDich>();
		// GetField finds public fields by name. A name that GoiDich lacks gives null, and SetValue
		// then throws.
		foreach (var d in new[] { "d2", "d3", "d4", "d5", "d6" }) typeof(GoiDich).GetField(d).SetValue(spawner, Target(d));
		var ground = new GameObject("DuongChay");
		ground.AddComponent<BoxCollider2D>().size = new Vector2(5, 1);
		ground.AddComponent<DuongChay>().speed = 2;
		var character = new GameObject("Charactermenu");
		character.AddComponent<Animator>();
		var menu = character.AddComponent<Charactermenu>();
		menu.AmVuNoStart = Host.Prefab("AmVuNoStart");
		menu.NoBatDau2 = Host.Prefab("NoBatDau2");
		menu.Diem = diem;
		menu.vtNoBatDau = character.transform;
		menu.Player = player;
		menu.vtXuatHienPlayer = new GameObject("vtXuatHienPlayer").transform;
		menu.vtXuatHienPlayer.position = new Vector3(-5, -3, 0);
		return character;
	}

	public static GameObject Target(string name) {
		var target = Host.Prefab(name);
		target.layer = enemyLayer;
		target.AddComponent<Collider2D>();
		var hit = target.AddComponent<VaCham_Dan>();
		hit.HieuUngNo = Host.Prefab("HieuUngNo");
		hit.HieuUngNo1 = Host.Prefab("HieuUngNo1");
		return target;
	}

	public static GameObject[] Targets() => Host.scene.Where(g => g.GetComponent<VaCham_Dan>() != null).ToArray();

	// A bullet's contact, as Unity's physics reports it.
	public static void Shoot(GameObject target) {
		var bullet = new GameObject("Dan") { tag = "Dan" };
		target.SendMessage("OnTriggerEnter2D", bullet.AddComponent<Collider2D>());
	}

	static void Main() {
		// A fixed seed keeps the spawns, and so the printed lines, the same on every run.
		Random.InitState(1);
		var character = Build();
		// The menu character ignores taps in the first 25 frames.
		Host.Frame(25);
		Input.pressed = true;
		Host.Frame();
		Print("tap on the character");
		character.SendMessage("GoiPlay");
		Host.Frame();
		Print("the star animation calls GoiPlay");
		for (int shot = 0; shot < 5; shot++) {
			// Targets fall 4 units per second for 25 frames before each shot.
			for (int i = 0; i < 25; i++) {
				// Targets fall, as the physics engine would make them.
				foreach (var t in Targets()) t.transform.Translate(new Vector3(0, -4 * Time.deltaTime, 0));
				Host.Frame();
			}
			// The bounds keep the shot on a target inside the field, where a hit scores. First
			// throws if no target is there.
			Shoot(Targets().First(t => t.transform.position.x < 5.08f && t.transform.position.y < 7.78f));
			Host.Frame();
			Print("a bullet hits a target");
		}
		Targets()[0].transform.position = GameObject.FindWithTag("Play").transform.position;
		Host.Frame();
		Print("a target reaches the player");
		// Sixty frames outlast playDead's one-second timer, which then loads the level.
		Host.Frame(60);
		Print("a second later, level " + Application.loadedLevelName + " loaded");
	}

	static void Print(string step) {
		// A destroyed player tests false.
		string player = GameObject.FindWithTag("Play") ? "player lives" : "no player";
		System.Console.WriteLine($"{step}: score {HienThiDiem.score}, {Targets().Length} targets, {player}");
	}
}
