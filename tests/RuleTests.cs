// The rules that the jobs rest on, played through the start as a player would.
using UnityEngine;
using Xunit;

public class RuleTests : Session
{
	[Fact]
	public void ALaterToolsIconDoesNothingBeforeItsStepAndTheSprayStartsOnce()
	{
		// While the spray step has not been done, taps on the later icons must leave every one of
		// their tools where it is.
		Run("load HandOne", "tap CreamIcon CreamBtn", "tap ShowerIcon ShowerBtn", "tap TowelIcon TowelBtn", "wait 1.5");
		foreach (string tool in new[] { "CreamEmptyLayer", "Shower", "Towel" })
		{
			At(tool, 0f, 0f);
		}
		// The 0.5 s drag holds the Cleaner at (3, 0) for 30 frames; a second spray tap must not
		// send it back.
		Run("tap CleanerIcon SuprayBtn", "wait 1.5", "drag Cleaner 0.5 3 0", "tap CleanerIcon SuprayBtn", "wait 1.5");
		At("Cleaner", 3f, 0f);
		// Null means the button has been destroyed, which Program.Tap and Show both treat as a
		// button that no longer takes taps.
		Assert.Null(GameObject.Find("CleanerIcon").GetComponent<tk2dButton>());

		Run("load FootOne", "tap TowelIcon TowelBtn", "tap CreamIcon CreamIconBtn", "tap TubeIcon TubeIconBtn", "wait 1.5");
		foreach (string tool in new[] { "Towel", "EmptyLayer1", "Tube" })
		{
			At(tool, 0f, 0f);
		}
		Run("tap ShowerIcon ShowerBtn", "wait 1.5", "drag Shower 4 0 0", "tap CreamIcon CreamIconBtn", "wait 1.5");
		At("EmptyLayer1", 0f, 0f);
	}

	[Fact]
	public void TheCutterIsOfferedOnlyOnceTheStraightenerHasBeenOverAllFiveNails()
	{
		// The 2.5 s split over five points gives 30 frames each but leaves out (1.7, 0.5), the
		// fifth point of the full path used in the jobs.
		Run("load HandTwo", "drag Straightner 2.5 -2.6 -1.4 -0.85 1.3 0 1.7 0.75 1.4 0 -3");
		Assert.False(On("CuterIcon"));
		Run("drag Straightner 1 1.7 0.5 0 -3");
		Assert.True(On("CuterIcon"));
	}

	[Fact]
	public void ToolsActOnlyOverTheHandOrFoot()
	{
		// Both points lie off the hand, 120 frames each; Spot07 keeping alpha 1 and the cream icon
		// staying off show nothing happened.
		Run("load HandOne", "drag Cleaner 2 1.7 0", "drag Cleaner 2 0 2.2");
		Assert.Equal(1f, Alpha("Spot07"));
		Assert.False(On("CreamIcon"));
		Run("load FootOne", "drag Shower 2 0 0.7", "drag Shower 2 -3.1 0");
		Assert.Equal(0f, Alpha("WhaterDrop1"));
		Assert.False(On("TowelIcon"));
	}

	[Fact]
	public void ADressUpItemOutOfRangeChangesNoSprite()
	{
		Run("load HandThree", "tap Red NailColorSelected 1", "tap Nail NailColorSelected 6", "tap Ring RingSelected 6", "tap Bress BressSelected 5", "tap Mehndi MehndiSelected 5");
		Assert.Equal("NR1", Sprite("Nail1"));
		// Null means SetSprite was never called, since spriteName is null while spriteId is still
		// -1.
		Assert.Null(Sprite("Ring1"));
		Assert.Null(Sprite("Bress"));
		Assert.Null(Sprite("Mehndi"));
		Run("load FootThree", "tap Bress BressSelected 1", "tap Bress BressSelected 5", "tap Nail NailColorSelected 6", "tap Mehndi MehndiSelected 5");
		// The out-of-range 5 after the valid 1 must leave B-1 in place.
		Assert.Equal("B-1", Sprite("Bress"));
		Assert.Null(Sprite("Nail1"));
		Assert.Null(Sprite("EmptyMehndi"));
	}

	[Theory]
	[InlineData("MainMenu", null)]
	[InlineData("SelectionScene", "MainMenu")]
	[InlineData("HandSelection", "SelectionScene")]
	[InlineData("FootSelection", "SelectionScene")]
	[InlineData("HandOne", "HandSelection")]
	[InlineData("HandTwo", "HandSelection")]
	[InlineData("HandThree", "HandSelection")]
	[InlineData("FootOne", "FootSelection")]
	[InlineData("FootTwo", "FootSelection")]
	[InlineData("FootThree", "FootSelection")]
	public void EscapeLeavesForTheLevelThatTheScriptNames(string level, string left)
	{
		// 0.1 s is 6 frames, so Start has run before the Escape key is held for its single frame.
		Run("load " + level, "wait 0.1");
		// For MainMenu no level is built, so Level returns null.
		Assert.Equal(left, Level(Run("key Escape")));
	}
}
