/*
 * Plays the Start scene. It checks that the loading circle's cutoff grows over time, and that menu
 * buttons act only on a left press of an enabled, interactable button, opening scenes or quitting.
 * It also checks the reshaped title texts.
 */
using UnityEngine;
using Xunit;

public class StartTests {
	static float Cutoff() {
		return Play.Find<Renderer>("Loading").material.floats["_Cutoff"];
	}

	[Fact]
	public void TheLoadingCircleFillsOverThreeSeconds() {
		Play.Run("Start", "look");
		// The cutoff grows by about a third per second: 0 at start, near 0.5 at 1.5 s, and held at
		// 1 from 3.1 s on.
		Assert.InRange(Cutoff(), 0, 0.02f);
		Play.Run(null, "wait 1.5");
		Assert.InRange(Cutoff(), 0.48f, 0.52f);
		Play.Run(null, "wait 1.6");
		Assert.InRange(Cutoff(), 1, 1.01f);
		Play.Run(null, "wait 1");
		Assert.InRange(Cutoff(), 1, 1.01f);
	}

	[Fact]
	public void AMenuButtonActsOnALeftPressOfAnInteractableButton() {
		Play.Run("Start", "click NewGame right", "wait 0.2");
		Play.Find<AnimatedButton>("NewGame1").interactable = false;
		Play.Find<AnimatedButton>("Exit").enabled = false;
		Play.Run(null, "click NewGame1", "click Exit", "wait 0.2");
		// The ?? chain asserts that all three animators have a null trigger in one check.
		Assert.Null(Play.Find<Animator>("NewGame").lastTrigger ?? Play.Find<Animator>("NewGame1").lastTrigger ?? Play.Find<Animator>("Exit").lastTrigger);
		Assert.False(Application.isQuitting);
		Play.Run(null, "click NewGame");
		Assert.Equal("Pressed", Play.Find<Animator>("NewGame").lastTrigger);
		Play.Run(null, "wait 0.1");
		// A tenth of a second after the press, a scene containing Cube1 is open.
		Assert.NotNull(GameObject.Find("Cube1"));
		Play.Run("Start", "click NewGame1", "wait 0.1");
		Assert.NotNull(GameObject.Find("ThrowColour"));
		Play.Run("Start", "click Exit", "wait 0.1");
		Assert.True(Application.isQuitting);
		// The flag is static and would carry into later tests, so it is reset.
		Application.isQuitting = false;
	}

	[Fact]
	public void TheTitlesShowTheReshapedText() {
		Play.Run("Start", "look");
		// Joined forms, harakat kept, a Hindu digit, each line reversed.
		Assert.Equal("\u0661 \uFEA9\uFEAE\u0652\uFEE8\u064E\u0651\uFEDF\uFE8D \uFE94\u064F\uFE92\u064E\uFECC\u0652\uFEDF\u064F", Play.Find<TextMesh>("Title3d").text);
		// FixGUITextCS with tashkeel off and Hindu digits on: a lam-alef, harakat dropped.
		Assert.Equal("\u0662 \uFEE5\uFE8D\uFEEE\uFEDF\uFEF7\uFE8D", Play.Find<GUIText>("TitleGUI").text);
		// Without Hindu digits, a Latin run keeps its own order.
		Assert.EndsWith("as:\nPaint 3 \uFEE2\uFEB3\uFEAE\uFEDF\uFE8D", Play.Find<GUIText>("TitleExample").text);
		Assert.StartsWith("This sentence (wrong display):\n\u0627\u0644\u0631\u0633\u0645 3 Paint\n\n", Play.Find<GUIText>("TitleExample").text);
	}
}
