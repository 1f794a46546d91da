/*
 * Drives the dice scenes through typed commands and checks three things. The first is the faces
 * read from a rotated die by three components. The second is the delay before a throw's result
 * appears, and the lockout before the next swipe throw. The third is that the GUI pictures match
 * the result texts and that no thrown dice remain.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DiceTests {
	[Fact]
	public void EachDieReadsTheFaceWhoseAxisPointsUp() {
		GameObject die = new GameObject("die");
		die.AddComponent<Rigidbody>();
		Dice number = die.AddComponent<Dice>();
		Dice1 colour = die.AddComponent<Dice1>();
		Dice2 colourOnly = die.AddComponent<Dice2>();
		// The faces are read only after one frame has run on the newly added components.
		Engine.Frame();
		(Quaternion rotation, int count, string face)[] cases = {
			(Quaternion.Euler(-90, 0, 0), 5, "Red"),
			(Quaternion.Euler(90, 0, 0), 2, "Green"),
			(Quaternion.Euler(0, 30, 0), 3, "Pink"),
			(Quaternion.Euler(180, 0, 0), 4, "Blue"),
			(Quaternion.Euler(0, 0, 90), 6, "Yellow"),
			(Quaternion.Euler(0, 0, -90), 1, "Black"),
			// A corner up: no axis passes 0.6, but the number die's sides count from 0.5.
			(Quaternion.Euler(-35.26f, 0, 45), 6, null),
		};
		foreach ((Quaternion rotation, int count, string face) in cases) {
			die.transform.rotation = rotation;
			// The face is expected twice because Dice1 and Dice2 must agree, and in the corner
			// case both return null while the number die still reads 6.
			Assert.Equal((count, face, face), (number.GetDiceCount(), colour.GetDiceFace(), colourOnly.GetDiceFace()));
		}
	}

	[Fact]
	public void SwipeThrowsBothDiceAndAllowsTheNextThrowFifteenSecondsLater() {
		toolControl.pencilActive = true;
		// The swipe runs from y 100 to 500; after 6 seconds nothing is shown, and after 2 more (8
		// in all) the result is.
		Play.Run("DiceMain", "down 400 100", "move 400 300", "up 400 500", "wait 6");
		Assert.Null(Play.Find<Text>("Number").text);
		Assert.Empty(Play.Boxes());
		Play.Run(null, "wait 2");
		// Pictures are expected at x 220, the colour at y 90 and the number at y 20.
		AssertResultShown(220, 90, 20);
		// A second swipe right after the result creates no dice and leaves button1 absent.
		Play.Run(null, "down 400 100", "up 400 500");
		Assert.DoesNotContain(Engine.Objects, IsDie);
		Assert.Null(GameObject.Find("button1"));
		Assert.True(toolControl.pencilActive);
		Play.Run(null, "wait 15");
		Assert.NotNull(GameObject.Find("button1"));
		Assert.False(toolControl.pencilActive);
		// Once the lockout ends, a bare press with no move throws both dice.
		Play.Run(null, "down 400 100");
		Assert.Equal(2, Engine.Objects.Count(IsDie));
	}

	[Fact]
	public void ThrowButtonShowsBothDiceAfterTenSeconds() {
		// A call on a frame with no release, as from a delayed click, leaves no dice behind.
		Play.Run("Game2");
		Play.Find<DicController>("DicController").throwdice();
		Play.Find<DicController1>("DicController1").throwdice();
		Assert.DoesNotContain(Engine.Objects, IsDie);
		// Nine seconds show nothing and eleven show the result, bracketing the ten-second delay.
		Play.Run(null, "click Throw", "wait 9");
		Assert.Null(Play.Find<Text>("Number").text);
		Assert.Empty(Play.Boxes());
		Play.Run(null, "wait 2");
		AssertResultShown(250, 180, 20);
	}

	[Fact]
	public void ThrowColourButtonShowsTheColourDieInItsOwnTextureOrder() {
		Play.Run("Game2", "click ThrowColour", "wait 9");
		Assert.Empty(Play.Boxes());
		Play.Run(null, "wait 2");
		string face = Play.Find<DicController1>("DicController1").diceFace;
		// The colour die alone gives one picture at 110 60 named after its face, or none when the
		// face is null.
		Assert.Equal(face == null ? new string[0] : new[] { face + " 110 60" }, Play.Boxes());
		Assert.DoesNotContain(Engine.Objects, IsDie);
	}

	/// <summary>
	/// Thrown dice are recognised by clone name, such as "Dice1(Clone)".
	/// </summary>
	static bool IsDie(GameObject g) {
		return g.name.StartsWith("Dice") && g.name.EndsWith("(Clone)");
	}

	/// <summary>
	/// The texts read the dice, the pictures are the ones named by the texts (the scenes name the
	/// textures after them), and the dice are gone.
	/// </summary>
	static void AssertResultShown(float x, float colourY, float numberY) {
		string number = Play.Find<Text>("Number").text.Replace("Number : ", "");
		string colour = Play.Find<Text>("Color").text.Replace("Color : ", "");
		Assert.Equal(Dice.Instance.diceCount.ToString(), number);
		Assert.Equal(Dice1.Instance.diceFace ?? "", colour);
		// A "0" number or an empty colour means no pictures; otherwise, for "4" and "Blue" with
		// 220, 90, 20 the boxes are "Blue 220 90" then "4 220 20", colour first.
		string[] pictures = number == "0" || colour == "" ? new string[0] : new[] { $"{colour} {x} {colourY}", $"{number} {x} {numberY}" };
		Assert.Equal(pictures, Play.Boxes());
		Assert.DoesNotContain(Engine.Objects, IsDie);
	}
}
