// One test a job of shared/JOBS.md, played through the start as a player would.
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so the Session constructor starts every test from a
/// fresh main menu with the GameManager and AdsHandler singletons cleared; nothing carries over
/// between tests.
/// </summary>
public class JobTests : Session
{
	[Fact]
	public void MainMenuFliesInThenPlayOpensTheSelectionAndMoreTheStorePage()
	{
		// At 60 frames a second, 4 s is 240 frames, enough for the menu's tweens to reach the
		// positions checked next to two decimal places.
		Run("wait 4");
		At("PlayBtn", 2.32f, 1.39f);
		At("Text1", -0.33f, 2.59f);
		Assert.True(GameObject.Find("BgSound").audio.isPlaying);
		// The trailing 2 is parsed as an int and passed as the SendMessage argument to the level
		// script.
		string more = Run("tap MoreBtn OnButtonClick 2");
		Assert.Contains("open URL https://play.google.com/store/apps/developer?id=Example+Studio", more);
		// Opening the store page prints a URL but builds no level, so Level finds no "level" line.
		Assert.Null(Level(more));
		// 1.4 s (84 frames) after the Play tap no level has loaded yet, while 0.2 s (12 frames)
		// more does load one, which pins the delay between the two.
		Assert.Null(Level(Run("tap PlayBtn OnButtonClick 1", "wait 1.4")));
		Assert.Equal("SelectionScene", Level(Run("wait 0.2")));
	}

	[Fact]
	public void AnInterstitialIsAskedForEverySixtySecondsAndTheSelectionShowsItOnce()
	{
		Run("load SelectionScene");
		// 59.9 s is 5994 frames, just short of the 6000 that make sixty seconds; the 12 frames of
		// 0.2 s pass that mark.
		Assert.DoesNotContain("requested", Run("wait 59.9"));
		Assert.Contains("AdMob interstitial requested", Run("wait 0.2"));
		// ShowAdmobInterstitial clears both isAdReady and isInterstitialLoaded, so the Foot tap
		// after a reload finds nothing to show.
		Assert.Contains("AdMob interstitial shown", Run("tap Hand OnButtonClick 1"));
		Assert.DoesNotContain("shown", Run("load SelectionScene", "tap Foot OnButtonClick 2"));
		// 59.5 s is 3570 frames and 0.5 s is 30 more; the request must fall only in the later
		// span.
		Assert.DoesNotContain("requested", Run("wait 59.5"));
		Assert.Contains("AdMob interstitial requested", Run("wait 0.5"));
		Assert.Contains("AdMob interstitial shown", Run("load SelectionScene", "tap Hand OnButtonClick 1"));
	}

	[Fact]
	public void TheSelectionPicksHandOrFoot()
	{
		// Each Run loads SelectionScene anew, so the Foot tap does not start from HandSelection.
		Assert.Equal("HandSelection", Level(Run("load SelectionScene", "tap Hand OnButtonClick 1", "wait 1.6")));
		Assert.Equal("FootSelection", Level(Run("load SelectionScene", "tap Foot OnButtonClick 2", "wait 1.6")));
	}

	[Fact]
	public void HandSelectionPicksALevelAndGoesBack()
	{
		Picks("HandSelection", "OnHandClickSelect", "HandOne", "HandTwo", "HandThree");
	}

	[Fact]
	public void FootSelectionPicksALevelAndGoesBack()
	{
		Picks("FootSelection", "OnFootClickSelect", "FootOne", "FootTwo", "FootThree");
	}

	static void Picks(string selection, string message, params string[] levels)
	{
		for (int button = 1; button <= levels.Length; button++)
		{
			// One object named Btn serves all buttons; the tap's number n must lead to levels[n -
			// 1], e.g. button 2 to the second level given.
			Assert.Equal(levels[button - 1], Level(Run("load " + selection, "tap Btn " + message + " " + button, "wait 1.6")));
		}
		Assert.Equal("SelectionScene", Level(Run("load " + selection, "tap BackBtn OnBackBtnClick", "wait 1.6")));
	}

	[Fact]
	public void HandWashTakesSprayCreamShowerAndTowelInTurn()
	{
		Run("load HandOne", "tap CleanerIcon SuprayBtn", "wait 1.5");
		At("Cleaner", -2f, 2.5f);
		// The drag presses at the Cleaner's current spot, checked just above, then holds the
		// pointer at (-1, 0) for 240 frames.
		Run("drag Cleaner 4 -1 0");
		foreach (string washed in new[] { "Spot01", "Spot04", "Spot05", "Spot06", "Spot07", "HandLayer" })
		{
			Assert.True(Alpha(washed) <= 0, washed);
		}
		Run("wait 3", "tap CreamIcon CreamBtn", "wait 1.5");
		// The third argument to Assert.Equal is the number of decimal places compared.
		Assert.Equal(-7f, Position("Cleaner").x, 2);
		At("CreamEmptyLayer", 0f, -2.1f);
		Run("drag CreamEmptyLayer 3.5 0 -2", "wait 1.5", "tap ShowerIcon ShowerBtn", "wait 1.5");
		Assert.True(Alpha("CreamLayer") >= 1);
		At("Shower", 0f, 0.87f);
		Assert.True(GameObject.Find("ShowerSound").audio.isPlaying);
		Run("drag Shower 5 0 0", "wait 1.5");
		foreach (string rinsed in new[] { "CreamLayer", "Spot02", "Spot03", "Spot08" })
		{
			Assert.True(Alpha(rinsed) <= 0, rinsed);
		}
		Assert.True(Alpha("WhaterDrop") >= 1);
		Run("tap TowelIcon TowelBtn", "wait 1.5", "drag Towel 7 -1 0", "wait 2.5");
		Assert.True(Alpha("WhaterDrop") <= 0);
		At("BackBtn", -2.5f, 2.5f);
		Assert.Equal("HandSelection", Level(Run("tap BackBtn BackButton", "wait 1.6")));
	}

	[Fact]
	public void HandNailsTakeClipperStraightenerCutterAndCream()
	{
		Run("load HandTwo", "tap CliperIcon CliperIconCall", "wait 1.5");
		ClipFiveNails();
		Assert.True(On("StraightnerIcon"));
		// Six points share 3 s, so the pointer rests 30 frames on each; the last, (0, -3), moves
		// it off.
		Run("tap StraightnerIcon StraightnerIconCall", "drag Straightner 3 -2.6 -1.4 -0.85 1.3 0 1.7 0.75 1.4 1.7 0.5 0 -3");
		Assert.True(On("CuterIcon"));
		Assert.False(On("StraightnerIcon"));
		Run("tap CuterIcon Cuter1Call", "wait 1");
		CutFiveNails();
		Assert.True(On("CreamTubeIcon"));
		Run("tap CreamTubeIcon CreamTubeIconCall", "tap CreamTube CreamTubeBtn", "wait 3.5", "drag CreamSplash 4 0 0");
		Assert.Equal(-2.46f, Position("BackBtn").x, 2);
		Assert.Equal("HandSelection", Level(Run("tap BackBtn OnBackBtnClick", "wait 1.6")));
	}

	// The clipper over the five nails in turn: each nail's dust falls.
	static void ClipFiveNails()
	{
		for (int nail = 1; nail <= 5; nail++)
		{
			// Object and message names are built from the nail number, e.g. nail 3 gives "Cliper3"
			// and "CliperFun03".
			Run("tap Cliper" + nail + " CliperFun0" + nail, "wait 1.5");
			Assert.Equal(-5f, Position("NailDust0" + nail).y, 2);
		}
	}

	// The cutter over the five nails in turn: each cut nail falls.
	static void CutFiveNails()
	{
		for (int nail = 1; nail <= 5; nail++)
		{
			Run("tap CutNail0" + nail + " CutNail0" + nail + "Down", "wait 1.5");
			Assert.Equal(-5f, Position("CutNail0" + nail).y, 2);
		}
	}

	[Fact]
	public void HandDressUpPutsOnPolishRingsBraceletAndMehndi()
	{
		Run("load HandThree", "tap NailPolishIcon NPolishIcon", "wait 1.5");
		At("NailPolish", 3f, -0.69f);
		foreach (string away in new[] { "Rings", "Bresslet", "MehndiObj" })
		{
			Assert.Equal(-8f, Position(away).x, 2);
		}
		Run("tap Red NailColorSelected 1", "tap RingsIcon RingsIcon", "tap Ring RingSelected 2", "tap BressIcon BressIcon", "tap Bress BressSelected 3", "tap MehndiIcon MehndiIcon", "tap Mehndi MehndiSelected 4");
		for (int nail = 1; nail <= 5; nail++)
		{
			Assert.Equal("NR" + nail, Sprite("Nail" + nail));
		}
		Assert.Equal("R4-1", Sprite("Ring1"));
		Assert.Equal("R4-2", Sprite("Ring2"));
		Assert.Equal("B-4", Sprite("Bress"));
		Assert.Equal("mehndi1", Sprite("Mehndi"));
		// These GameManager fields start fresh in each test because Session resets the singleton.
		Assert.Equal(3, GameManager.Instance.i_isBress);
		Assert.Equal(4, GameManager.Instance.i_isMehndi);
		Run("wait 4.5");
		Assert.Equal(-2.52f, Position("BackBtn").x, 2);
		Assert.Equal(2.52f, Position("NextBtnH").x, 2);
		Assert.Equal("HandSelection", Level(Run("tap BackBtn OnBackBtnClick", "wait 1.6")));
	}

	[Fact]
	public void FootWashTakesShowerTowelCreamAndTube()
	{
		Run("load FootOne", "tap ShowerIcon ShowerBtn", "wait 1.5", "drag Shower 4 0 0");
		// The third argument of Assert.Equal is the number of decimal places compared, so the
		// water layer's x scale must be 1 to two places.
		Assert.Equal(1f, GameObject.Find("WaterLayer").transform.localScale.x, 2);
		Assert.True(Alpha("WhaterDrop1") >= 1 && Alpha("WhaterDrop2") >= 1);
		Run("tap TowelIcon TowelBtn", "wait 1.5", "drag Towel 6 -1 0");
		Assert.True(Alpha("WhaterDrop1") <= 0 && Alpha("WhaterDrop2") <= 0);
		Run("tap CreamIcon CreamIconBtn", "wait 1.5", "drag EmptyLayer1 4 -1 0");
		Assert.True(On("TubeIcon"));
		Run("tap TubeIcon TubeIconBtn", "tap Tube CreamTubeBtn", "wait 3.5", "drag CreamSplash 4 0 0");
		Assert.Equal(-2.36f, Position("BackBtn").x, 2);
		Assert.Equal("FootSelection", Level(Run("tap BackBtn OnBackBtnClick", "wait 1.6")));
	}

	[Fact]
	public void FootNailsTakeClipperStraightenerAndCutter()
	{
		Assert.Contains("Unity Ads initialized", Run("load FootTwo"));
		Run("tap CliperIcon CliperIconCall", "wait 1.5");
		ClipFiveNails();
		Run("tap StraightnerIcon StraightnerIconCall", "drag Straightner 3 -1 2.1 -0.4 2.1 0 1.9 0.33 1.6 0.65 1.2 0 -3", "wait 1.5");
		Assert.Equal(-5f, Position("Straightner").x, 2);
		Run("tap CuterIcon Cuter1Call", "wait 1");
		CutFiveNails();
		Run("wait 2.1");
		Assert.Equal(-2.41f, Position("BackBtn").x, 2);
		Assert.Equal("FootSelection", Level(Run("tap BackBtn OnBackBtnClick", "wait 1.6")));
	}

	[Fact]
	public void FootDressUpPutsOnPolishBraceletAndMehndi()
	{
		// No waits: each tap takes one frame, so the selections must apply at once, without
		// tweens.
		Run("load FootThree", "tap NailPolishIcon NPolishIcon", "tap Blue NailColorSelected 2", "tap BressIcon BressIcon", "tap Bress BressSelected 1", "tap MehndiIcon MehndiIcon", "tap Mehndi MehndiSelected 3");
		for (int nail = 1; nail <= 5; nail++)
		{
			Assert.Equal("BN" + nail, Sprite("Nail" + nail));
		}
		Assert.Equal("B-1", Sprite("Bress"));
		Assert.Equal("mehndi3", Sprite("EmptyMehndi"));
		Assert.Equal(1, GameManager.Instance.i_isBress);
		Assert.Equal(3, GameManager.Instance.i_isMehndi);
		Assert.Equal("FootSelection", Level(Run("tap BackBtn OnBackBtnClick", "wait 1.6")));
	}
}
