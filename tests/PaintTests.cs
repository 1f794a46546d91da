/*
 * Checks that clicking named objects selects the paint tool and plays its sound. It also checks
 * that colour swatches set the paint colour without changing the tool, and that the pencil and
 * eraser add and remove dots. Dots are compared by their screen point and colour, so expectations
 * use the same pixel coordinates as the commands.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PaintTests {
	static readonly Color Red = new Color(1, 0, 0), Green = new Color(0, 1, 0), Blue = new Color(0, 0, 1);

	/// <summary>The dots on the board as "x y colour", x and y their screen point.</summary>
	static string[] Dots() {
		return Engine.Objects.Where(g => g.name == "dot(Clone)").Select(g => {
			// Positions are projected back to the screen and formatted with "0", so 299.6 reads as
			// 300.
			Vector3 p = Camera.main.WorldToScreenPoint(g.transform.position);
			return $"{p.x:0} {p.y:0} {g.GetComponent<SpriteRenderer>().color}";
		}).ToArray();
	}

	[Fact]
	public void ToolsAreChosenByNameAndSwatchesSetThePaintColour() {
		toolControl.pencilActive = false;
		string printed = Play.Run("DiceMain", "click pencil");
		Assert.Contains("pencil selected >>", printed);
		Assert.Equal("pencil", Paint.toolType);
		Assert.True(toolControl.pencilActive);
		Assert.True(Play.Find<AudioSource>("pencil").isPlaying);
		Assert.False(Play.Find<AudioSource>("eraser").isPlaying);
		Play.Run(null, "click eraser");
		Assert.Equal("eraser", Paint.toolType);
		Assert.True(Play.Find<AudioSource>("eraser").isPlaying);
		Play.Run(null, "click pen");
		Assert.Equal("pen", Paint.toolType);
		// Clicking Red makes "Red" the tool, while the colorBlue swatch and Cube1 clicks that
		// follow leave it unchanged.
		Play.Run(null, "click Red");
		Assert.Equal("Red", Paint.toolType);
		printed = Play.Run(null, "click colorBlue", "click Cube1");
		Assert.Equal("Red", Paint.toolType);
		Assert.Contains("we select c0lor : RGBA(0.000, 0.000, 1.000, 1.000)", printed);
		Assert.Equal(Blue, Paint.currentColor);
		Assert.True(Play.Find<AudioSource>("colorBlue").isPlaying);
	}

	[Fact]
	public void ThePencilDrawsDotsOfTheCurrentColourOnCube1() {
		toolControl.pencilActive = false;
		// Strokes made before the pencil is chosen leave no dots.
		Play.Run("DiceMain", "click colorRed", "down 300 200", "move 320 200", "up 320 200", "touch 340 200");
		Assert.Empty(Dots());
		// The press at 300 and the move to 320 each leave a dot, while the release at 360 and the
		// press at 700 50 add none.
		string printed = Play.Run(null, "click pencil", "down 300 200", "move 320 200", "up 360 200", "down 700 50", "up 700 50");
		Assert.Contains("this is (-1.67, -1.67, -10.00)", printed);
		Assert.Contains("here is (300.00, 200.00, 0.00)", printed);
		// Changing colour affects only later dots: the earlier two stay red.
		Play.Run(null, "click colorGreen", "touch 340 200", "look");
		Assert.Equal(new[] { $"300 200 {Red}", $"320 200 {Red}", $"340 200 {Green}" }, Dots());
	}

	[Fact]
	public void TheEraserRemovesTheDotUnderThePointerAndThePencilTheDotsItTouches() {
		// The press at 548 300, 28 pixels from the dot at 520 300, adds no dot, so two remain.
		Play.Run("DiceMain", "click pencil", "down 300 200", "up 300 200", "down 520 300", "up 520 300", "down 548 300", "up 548 300");
		Assert.Equal(2, Dots().Length);
		Play.Run(null, "click eraser", "move 300 200");
		// Substring(0, 7) keeps only "x y", dropping the colour.
		Assert.Equal(new[] { "520 300" }, Dots().Select(d => d.Substring(0, 7)));
	}
}
