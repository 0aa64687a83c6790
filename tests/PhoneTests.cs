using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using WP8PopUps;
using Xunit;

public class PhoneTests : HostTest {
	[Fact]
	public void MessageBoxAnswersOnlyOnOk() {
		var message = WP8Message.Create("Title", "Text");
		Assert.Equal(("Title", "Text"), (PopUp.shownTitle, PopUp.shownMessage));
		var answers = new List<string>();
		message.OnComplete = () => answers.Add("OnComplete");
		message.addEventListener("complete", data => answers.Add("complete"));
		Host.Frame(10);
		// No answer arrives before OK, however many frames pass.
		Assert.Empty(answers);
		PopUp.PressOk();
		Host.Frame();
		// OnComplete runs before the complete event.
		Assert.Equal(new[] { "OnComplete", "complete" }, answers);
		Assert.False(message);
	}

	[Fact]
	public void PreloaderShowsAndHides() {
		WP8NativeUtils.ShowPreloader();
		Assert.True(PopUp.preLoaderShown);
		WP8NativeUtils.HidePreloader();
		Assert.False(PopUp.preLoaderShown);
	}

	static void Click(float x, float yFromTop) {
		// GUI rectangles count y from the top, and the mouse counts it from the bottom.
		Input.mousePosition = new Vector3(x, Screen.height - yFromTop, 0);
		Input.pressed = true;
		Host.Frame();
	}

	[Fact]
	public void PreviewBackButtonReturnsToTheFirstLevel() {
		Application.loadedLevelName = "Menu";
		WP8NativePreviewBackButton.Create();
		Host.Frame();
		// The button draws nothing on the level that was loaded when it was created.
		Assert.Empty(GUI.buttons);
		Application.LoadLevel("Preview");
		Host.Frame();
		Click(10, 10);
		Assert.Equal("Preview", Application.loadedLevelName);
		Assert.Equal((new Rect(656, 24, 120, 48), "Back", Color.green), Assert.Single(GUI.buttons));
		// x 700 and 48 from the top lie inside the rectangle spanning 656 to 776 across and 24 to
		// 72 down.
		Click(700, 48);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void PurchaseResponseKeepsReceiptOrError() {
		var bought = new WP8PurchseResponce(WP8PurchaseCodes.SUCCESS, "receipt");
		Assert.True(bought.IsSuccses);
		Assert.Equal("receipt", bought.receipt);
		Assert.Null(bought.error);
		var refused = new WP8PurchseResponce(WP8PurchaseCodes.FAILED, "no money");
		Assert.False(refused.IsSuccses);
		Assert.Equal("no money", refused.error);
		Assert.Null(refused.receipt);
	}

	[Fact]
	public void InAppsInitResultReadsTheManagersProducts() {
		var result = new WP8_InAppsInitResult();
		// The products are set after the result exists, so the result reads them from the manager
		// when asked.
		WP8InAppPurchasesManager.instance.products = new List<WP8ProductTemplate> { new WP8ProductTemplate() };
		Assert.True(result.IsSucceeded);
		Assert.Same(WP8InAppPurchasesManager.instance.products, result.products);
	}

	[Fact]
	public void TextureLoaderHandsOnThePng() {
		string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
		File.WriteAllBytes(path, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAMAAAACCAAAAAC4HznGAAAAC0lEQVR4nGNggAAAAAgAAbdYc5UAAAAASUVORK5CYII="));
		var loader = WPN_TextureLoader.Create();
		Texture2D texture = null;
		loader.addEventListener("loaded", data => texture = (Texture2D)data);
		loader.LoadTexture(new Uri(path).AbsoluteUri);
		// Loading finishes asynchronously, so the loop allows up to 200 frames with 5 ms sleeps.
		for (int i = 0; i < 200 && texture == null; i++) {
			Host.Frame();
			Thread.Sleep(5);
		}
		File.Delete(path);
		Assert.Equal((3, 2), (texture.width, texture.height));
		bool loaded = false;
		// The file is gone, so this load reports null.
		loader.addEventListener("loaded", data => loaded = data == null);
		loader.LoadTexture(new Uri(path).AbsoluteUri);
		for (int i = 0; i < 200 && !loaded; i++) {
			Host.Frame();
			Thread.Sleep(5);
		}
		Assert.True(loaded);
	}
}
