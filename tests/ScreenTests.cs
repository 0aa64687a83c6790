/*
 * Drives the game's screen scripts through the HostTest base and checks their effects on audio,
 * scene objects, loaded level, quit requests, opened links and ad calls. Each test builds objects
 * with Obj, gives input through Press or the Input fields, advances with Host.Frame and then
 * asserts. PlayerPrefs and UnityEngine.Random feed the scripts, so tests set them first.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : HostTest {
	static bool MusicPlays() {
		var music = Obj("music");
		var source = music.AddComponent<AudioSource>();
		// The source is already playing before AmthanhChinhALl is added, so after one frame
		// isPlaying shows whether that script stopped it.
		source.Play();
		music.AddComponent<AmthanhChinhALl>();
		Host.Frame();
		return source.isPlaying;
	}

	[Fact]
	public void MusicFollowsTheSoundSetting() {
		PlayerPrefs.DeleteAll();
		Assert.True(MusicPlays());
		// A stored 3 stops the music, while 4 or no key leaves it playing.
		PlayerPrefs.SetInt("AmThanh", 3);
		Assert.False(MusicPlays());
		PlayerPrefs.SetInt("AmThanh", 4);
		Assert.True(MusicPlays());
	}

	static void Drag(float x0, float x1, float y) {
		Press(x0, y);
		Input.held = true;
		// One world unit is 48 pixels about (400, 240), so ending at x 1, y -3 gives (448, 96).
		Input.mousePosition = new Vector3(x1 * 48 + 400, y * 48 + 240, 0);
		Host.Frame();
		Input.held = false;
	}

	[Fact]
	public void TutorialStepsFollowTheDrags() {
		PlayerPrefs.SetInt("SoLanHuongDan", 200);
		var help = Obj("help");
		var animator = help.AddComponent<Animator>();
		var tutorial = help.AddComponent<HuongDan>();
		tutorial.Player111 = Host.Prefab("Player111");
		tutorial.Dich111 = Host.Prefab("Dich111");
		tutorial.vtPlay = Obj("vtPlay", null, -4, 0).transform;
		tutorial.vtDich = Obj("vtDich", null, 4, 0).transform;
		Host.Frame();
		// One frame turns the stored 200 into 100.
		Assert.Equal(100, PlayerPrefs.GetInt("SoLanHuongDan"));
		help.SendMessage("help8");
		Drag(0, 1, -3);
		// After help8 a drag at y -3 fires no trigger, one at -4 fires t2, the leftward drag fires
		// nothing and the last rightward drag fires t5.
		Assert.Empty(animator.triggers);
		Drag(0, 1, -4);
		help.SendMessage("help3");
		Drag(1, 0, -4);
		help.SendMessage("help3");
		Drag(0, 1, -4);
		Assert.Equal(new[] { "t2", "t5" }, animator.triggers);
		Assert.Equal(0, Count("Player111"));
		help.SendMessage("help8");
		Host.Frame(3);
		// After help8 and three frames, exactly one Player111 and one Dich111 exist, at vtPlay and
		// vtDich.
		Assert.Equal(new Vector3(-4, 0, 0), Assert.Single(Host.scene, g => g.name == "Player111").transform.position);
		Assert.Equal(new Vector3(4, 0, 0), Assert.Single(Host.scene, g => g.name == "Dich111").transform.position);
	}

	static void BackKey(int loai) {
		Obj("back").AddComponent<Back_Mainut>().loai = loai;
		Host.Frame();
		Input.released = KeyCode.Escape;
		Host.Frame();
	}

	[Fact]
	public void BackKeyByKind() {
		BackKey(0);
		Assert.Equal("Man1", Application.loadedLevelName);
		Application.loadedLevelName = "";
		var mainNut = Obj("nut", "MainNut");
		// With a "MainNut" object present kind 1 loads nothing; once it is gone kind 1 loads Man1
		// like kind 0.
		BackKey(1);
		Assert.Equal("", Application.loadedLevelName);
		Object.Destroy(mainNut);
		BackKey(1);
		Assert.Equal("Man1", Application.loadedLevelName);
		Assert.False(Application.quitAsked);
		BackKey(2);
		Assert.True(Application.quitAsked);
	}

	[Fact]
	public void StoreButtonsOpenTheirLinks() {
		Application.openedURL = null;
		var button = Obj("rate", null, 2, 1).AddComponent<rate>();
		// The button sits at (2, 1): a press 0.7 to the right misses, one at (2.5, 1.5) hits.
		Press(2.7f, 1);
		Assert.Null(Application.openedURL);
		Press(2.5f, 1.5f);
		Assert.StartsWith("market://search?q=", Application.openedURL);
		button.loai = 1;
		var help = Obj("help", "Help");
		Application.openedURL = null;
		Press(2, 1);
		Assert.Null(Application.openedURL);
		Object.Destroy(help);
		// A frame passes so the destroyed "Help" object is gone before the next press.
		Host.Frame();
		Press(2, 1);
		Assert.StartsWith("market://details?id=", Application.openedURL);
	}

	[Fact]
	public void TapsNearThePictureCloseIt() {
		var picture = Obj("picture");
		picture.AddComponent<ClickTatAnh>().vtTatNen = Obj("vtTatNen", null, 1, 1).transform;
		var sound = Obj("sound", null, -2, 0);
		sound.AddComponent<CodeSoundoff>();
		// These presses are 0.7 from their targets and close nothing; the later ones, 0.5 away on
		// each axis, close them.
		Press(1, 1.7f);
		Press(-2.7f, 0);
		Assert.True(picture);
		Assert.True(sound);
		Press(1.5f, 0.5f);
		Assert.False(picture);
		Assert.True(sound);
		Press(-2.5f, 0.5f);
		Assert.False(sound);
	}

	// Seeds the random numbers so that QuangCao's draw gives 2, or not.
	static void SeedForAds(bool ads) {
		for (int seed = 0; ; seed++) {
			Random.InitState(seed);
			if (Random.Range(1, 6) == 2 == ads) {
				// The check used up a draw, so the seed is set again for QuangCao to repeat it;
				// Range(1, 6) yields 1 to 5, making 2 one draw in five.
				Random.InitState(seed);
				return;
			}
		}
	}

	[Fact]
	public void AdsInOneStartOfFive() {
		SeedForAds(true);
		Obj("ads").AddComponent<QuangCao>();
		Host.Frame(3);
		var adManager = SA_Singleton<UM_AdManager>.instance;
		Assert.True(adManager.initialized);
		Assert.Equal(0, adManager.interstitialsAsked);
		Obj("nut", "MainNut");
		// The interstitial is asked only once a "MainNut" object exists.
		Host.Frame(3);
		Assert.Equal(1, adManager.interstitialsAsked);

		Host.Reset();
		SeedForAds(false);
		Obj("ads").AddComponent<QuangCao>();
		Obj("nut", "MainNut");
		Host.Frame(3);
		Assert.False(SA_Singleton<UM_AdManager>.instance.initialized);
		Assert.Equal(0, SA_Singleton<UM_AdManager>.instance.interstitialsAsked);
	}

	[Fact]
	public void AnimationEventsRemoveTheirObject() {
		var cover = Obj("cover");
		cover.AddComponent<Baophu>();
		var appear = Obj("appear");
		appear.AddComponent<XuatHien1>();
		cover.SendMessage("destroy");
		appear.SendMessage("StartChien");
		// One frame after their messages, both objects are gone.
		Host.Frame();
		Assert.False(cover);
		Assert.False(appear);
	}
}
