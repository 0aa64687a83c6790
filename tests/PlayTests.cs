using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : HostTest {
	[Fact]
	public void PlayFromTheMenuTapToTheReload() {
		var character = FirstScreen.Build();
		Host.Frame(25);
		Input.pressed = true;
		Host.Frame();
		character.SendMessage("GoiPlay");
		Host.Frame(20);
		var player = GameObject.FindWithTag("Play");
		Assert.True(player);
		var target = FirstScreen.Targets()[0];
		// At the origin the target lies inside the field, where a hit scores.
		target.transform.position = new Vector3(0, 0, 0);
		FirstScreen.Shoot(target);
		Host.Frame();
		Assert.Equal(1, HienThiDiem.score);
		FirstScreen.Targets()[0].transform.position = player.transform.position;
		Host.Frame();
		Assert.False(player);
		// Sixty frames outlast the one-second death timer, and the reload empties the scene.
		Host.Frame(60);
		Assert.Equal("Man1", Application.loadedLevelName);
		Assert.Empty(Host.scene);
	}

	[Fact]
	public void MenuCharacterStartsThePlay() {
		var character = Obj("menu");
		var animator = character.AddComponent<Animator>();
		var menu = character.AddComponent<Charactermenu>();
		menu.AmVuNoStart = Host.Prefab("AmVuNoStart");
		menu.NoBatDau2 = Host.Prefab("NoBatDau2");
		menu.Diem = Host.Prefab("Diem");
		menu.Player = Host.Prefab("Player");
		menu.vtNoBatDau = Obj("vtNoBatDau", null, 1, 2).transform;
		menu.vtXuatHienPlayer = Obj("vtXuatHienPlayer", null, -5, -3).transform;
		// Taps in the first 25 frames are ignored.
		Press(0, 0);
		Assert.Empty(animator.triggers);
		Host.Frame(25);
		Press(0, 0);
		// Two taps still give only one star trigger.
		Press(0, 0);
		// Each effect appears at vtNoBatDau.
		foreach (var name in new[] { "AmVuNoStart", "NoBatDau2", "Diem" })
			Assert.Equal(new Vector3(1, 2, 0), Host.scene.Single(g => g.name == name).transform.position);
		Assert.Equal(new[] { "star" }, animator.triggers);
		character.SendMessage("GoiPlay");
		Host.Frame();
		Assert.Equal(new Vector3(-5, -3, 0), Host.scene.Single(g => g.name == "Player").transform.position);
		// GoiPlay removes the menu character.
		Assert.False(character);

		var alone = Obj("menu1");
		var animator1 = alone.AddComponent<Animator>();
		var menu1 = alone.AddComponent<Charactermenu>();
		// Kind 1 starts by itself between frames 24 and 54, with no tap, and brings a second Diem.
		menu1.loai = 1;
		menu1.Diem = menu.Diem;
		menu1.vtNoBatDau = menu.vtNoBatDau;
		Host.Frame(24);
		Assert.Empty(animator1.triggers);
		Host.Frame(30);
		Assert.Equal(new[] { "star" }, animator1.triggers);
		Assert.Equal(2, Count("Diem"));
	}

	static void Swipe(float dx, float dy) {
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(300, 100) } };
		Host.Frame();
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(300 + dx, 100 + dy) } };
		Host.Frame();
	}

	[Fact]
	public void SwipeUpJumpsOnceIn1_9Seconds() {
		var player = Obj("player");
		player.AddComponent<swipe>().demo = Host.Prefab("demo");
		// A 3-pixel swipe is too short to jump.
		Swipe(0, 3);
		Assert.Equal(0, Count("demo"));
		Swipe(50, 60);
		Assert.Equal(1, Count("demo"));
		Assert.True(player.transform.position.y > 0);
		Host.Frame(50);
		Assert.True(player.transform.position.y > 1);
		// A second upward swipe about 50 frames after the jump starts no new one.
		Swipe(0, 60);
		Host.Frame(100);
		// This swipe is more sideways than up, so it is not a jump. By now the player is back at
		// ground level.
		Swipe(100, 60);
		Assert.Equal(1, Count("demo"));
		Assert.InRange(player.transform.position.y, -0.2f, 0.2f);
	}

	[Fact]
	public void TargetsComeWhileThePlayerLives() {
		var spawner = Obj("spawner").AddComponent<GoiDich>();
		foreach (var d in new[] { "d2", "d3", "d4", "d5", "d6" }) typeof(GoiDich).GetField(d).SetValue(spawner, Host.Prefab(d));
		Host.Frame(50);
		var player = Obj("player", "Play");
		var d6Times = new List<float>();
		for (int i = 0; i < 2000; i++) {
			int d6 = Count("d6");
			Host.Frame();
			if (Count("d6") > d6) d6Times.Add(Time.time);
		}
		var targets = Host.scene.Where(g => g.name.StartsWith("d")).ToList();
		// 2000 frames are 40 seconds, and the upper bound allows at most one target per 0.2
		// seconds.
		Assert.InRange(targets.Count, 150, 40 / 0.2f);
		Assert.Equal(5, targets.Select(t => t.name).Distinct().Count());
		Assert.All(targets, t => Assert.InRange(t.transform.position.x, -3.6f, 9.74f));
		// Every target starts at y 8.5.
		Assert.All(targets, t => Assert.Equal(8.5f, t.transform.position.y));
		Assert.True(d6Times.Count > 3);
		// Each pair is a d6 time with the one before it. Each d6 comes more than 2 seconds after
		// the previous one.
		Assert.All(d6Times.Skip(1).Zip(d6Times), p => Assert.True(p.First - p.Second > 2));
		Object.Destroy(player);
		Host.Frame(50);
		// After the player goes, exactly one more target comes in 50 frames.
		Assert.Equal(targets.Count + 1, Host.scene.Count(g => g.name.StartsWith("d")));
	}

	[Fact]
	public void OneBonusAtATime() {
		var caller = Obj("caller").AddComponent<GoiAmchimhot>();
		caller.amChimHot = Host.Prefab("AmChimHot");
		// The tag is set on the prefab so that every copy carries it.
		caller.amChimHot.tag = "AmChimHot";
		for (int i = 0; i < 600 && Count("AmChimHot") == 0; i++) Host.Frame();
		// The first bonus comes between 1.02 and 10.04 seconds in.
		Assert.InRange(Time.time, 1.02f, 10.04f);
		Host.Frame(1000);
		// While one bonus is in the scene, no other is called.
		Assert.Equal(1, Count("AmChimHot"));
	}

	static GameObject Spawn(GameObject prefab, float x, float y) => (GameObject)Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);

	[Fact]
	public void BulletsScoreOnTargetsInsideTheField() {
		HienThiDiem.score = 0;
		var prefab = FirstScreen.Target("target");
		var target = Spawn(prefab, 0, 0);
		// x 5.1 lies outside the field, so a hit there neither scores nor removes anything.
		var outside = Spawn(prefab, 5.1f, 0);
		var bullet = Obj("bullet", "Dan", 1, 1);
		target.SendMessage("OnTriggerEnter2D", bullet.AddComponent<Collider2D>());
		var miss = Obj("bullet", "Dan");
		outside.SendMessage("OnTriggerEnter2D", miss.AddComponent<Collider2D>());
		Host.Frame();
		Assert.Equal(1, HienThiDiem.score);
		Assert.False(target);
		Assert.False(bullet);
		Assert.True(outside);
		Assert.True(miss);
		var effect = Assert.Single(Host.scene, g => g.name.StartsWith("HieuUngNo"));
		// The effect appears where the bullet was, not at the target at the origin.
		Assert.Equal(new Vector3(1, 1, 0), effect.transform.position);

		var high = Spawn(prefab, 0, 7.8f);
		var low = Spawn(prefab, -6, -2);
		// A KillAll-tagged object clears and scores the target at (-6, -2), but leaves the one at
		// y 7.8 and the one at x 5.1.
		Obj("bomb", "KillAll");
		Host.Frame();
		Assert.Equal(2, HienThiDiem.score);
		Assert.False(low);
		Assert.True(high);
		Assert.True(outside);
	}

	[Fact]
	public void ScoreShownAndPopUpsLeave() {
		HienThiDiem.score = 7;
		var display = Obj("display");
		var text = display.AddComponent<TextMesh>();
		display.AddComponent<HienThiDiem>();
		Host.Frame();
		// Starting the display resets the score to 0.
		Assert.Equal("0", text.text);
		var next = Obj("next");
		// Kind 0 leaves once the score reaches 1, and kind 1 leaves at 100.
		next.AddComponent<DiemSo>();
		var hundred = Obj("hundred");
		hundred.AddComponent<DiemSo>().loai = 1;
		Host.Frame(2);
		Assert.True(next);
		HienThiDiem.score = 1;
		Host.Frame();
		Assert.Equal("1", text.text);
		Assert.False(next);
		HienThiDiem.score = 99;
		Host.Frame();
		Assert.True(hundred);
		HienThiDiem.score = 100;
		Host.Frame();
		Assert.False(hundred);
	}

	[Fact]
	public void PlayerDiesOnAnEnemyAndTheLevelReloads() {
		var playDead = Host.Prefab("playDead");
		var reload = playDead.AddComponent<TimeDead>();
		reload.loai = 1;
		reload.timeDead = 1;
		var player = Obj("player", null, 2, 1);
		var death = player.AddComponent<VaChamPlayer>();
		death.playDead = playDead;
		// Layer 8 as a mask is 256.
		death.dich = 1 << 8;
		death.vt1 = player.transform;
		// A collider on another layer, at the player's spot, does not kill.
		Obj("friend", null, 2, 1).AddComponent<Collider2D>();
		var enemy = Obj("enemy", null, 2.9f, 1);
		enemy.layer = 8;
		enemy.AddComponent<BoxCollider2D>().size = new Vector2(1, 1);
		Host.Frame();
		Assert.True(player);
		// The enemy's box edge moves from 0.4 to 0.3 units from the player, which is close enough
		// to kill.
		enemy.transform.position = new Vector3(2.8f, 1, 0);
		Host.Frame();
		Assert.False(player);
		// playDead appears 0.425 above the player.
		Assert.Equal(new Vector3(2, 1.425f, 0), Host.scene.Single(g => g.name == "playDead").transform.position);
		// 46 frames after death the level has not loaded. Ten frames later it has.
		Host.Frame(45);
		Assert.Equal("", Application.loadedLevelName);
		Host.Frame(10);
		Assert.Equal("Man1", Application.loadedLevelName);
		Assert.Empty(Host.scene);

		var effect = Obj("effect");
		// The default kind only removes its object, here after half a second: it is alive at 20
		// frames and gone at 30.
		effect.AddComponent<TimeDead>().timeDead = 0.5f;
		Host.Frame(20);
		Assert.True(effect);
		Host.Frame(10);
		Assert.False(effect);
	}

	[Fact]
	public void GroundRunsWhileThePlayerLives() {
		var ground = Obj("ground");
		ground.AddComponent<BoxCollider2D>().size = new Vector2(5, 1);
		var run = ground.AddComponent<DuongChay>();
		run.speed = 2;
		run.soCot = 3;
		// The ground stays still until a Play-tagged object exists.
		Host.Frame(10);
		Assert.Equal(0, ground.transform.position.x);
		var player = Obj("player", "Play");
		Host.Frame(50);
		// 50 frames at speed 2 move it 2 units left.
		Assert.Equal(-2, ground.transform.position.x, 3);
		Object.Destroy(player);
		Host.Frame(2);
		float stopped = ground.transform.position.x;
		Obj("player", "Play");
		Host.Frame(10);
		// Once stopped, the ground does not restart for a new player.
		Assert.Equal(stopped, ground.transform.position.x);
		ground.SendMessage("OnTriggerEnter2D", Obj("loop", "bbb").AddComponent<Collider2D>());
		// With width 5 and soCot 3, a bbb-tagged contact shifts the ground 14.73 to the right.
		Assert.Equal(stopped + 14.73, ground.transform.position.x, 3);
	}

	[Fact]
	public void BallBouncesOnceALandingAndLeavesAtTheEnemyZone() {
		var ball = Obj("ball");
		var body = ball.AddComponent<Rigidbody2D>();
		ball.AddComponent<BongTron>();
		ball.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = Obj("ground", "dat") });
		Host.Frame();
		// A landing on dat pushes the ball up by 100 to 400 and sideways by up to 150.
		Assert.InRange(body.velocity.y, 100, 400);
		Assert.InRange(body.velocity.x, -150, 150);
		var pushed = body.velocity;
		Host.Frame(5);
		// One landing gives one push.
		Assert.Equal(pushed, body.velocity);
		ball.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = Obj("zone", "Khu_Dich") });
		Host.Frame();
		// Touching Khu_Dich removes the ball.
		Assert.False(ball);
	}

	[Fact]
	public void ExplosionSoundIsOneOfTwo() {
		var sound = Obj("sound", null, 3, 3).AddComponent<AmthanhVuNoTron>();
		sound.bum = Host.Prefab("bum");
		sound.bum1 = Host.Prefab("bum1");
		Host.Frame(3);
		var played = Assert.Single(Host.scene, g => g.name.StartsWith("bum"));
		// The sound plays at the origin, not at the object's (3, 3).
		Assert.Equal(new Vector3(0, 0, 0), played.transform.position);
	}
}
