/*
 * Plays rooms 3 and 4 and checks scenes, prefs, dial sprites, active objects and the audio lines
 * the game prints. Room3Items and Room4Items carry each room to the point where its tests branch,
 * Room4Skull extends Room4Items up to the skull, and Dial builds the taps that turn one fridge
 * dial. Since keeps a mark into Printed so a test sees only what its last steps printed, which is
 * how the order tests show a sound did or did not play at each stage. The fridge test relaunches
 * with SkullLight set to show the code opens the fridge only then.
 */
using System.Linq;
using Xunit;

public class Rooms34Tests : PlayerTest
{
	/// <summary>
	/// Unlike room 1's Enter, this has no wait and ends in a line break, so the other scripts
	/// append straight to it.
	/// </summary>
	const string Enter = "tap goStartBtn gameSceneMove\n";

	// Room 3: the Aube from the storeroom, the knife, then the doll's close-up.
	const string Room3Items = Enter + "tap goStoreRoom zoomStartClick 1 Monooki\ntap goAube zoomDoubleStartClick 1 Aube\n"
		+ "tap goZmAube itemGet Aube\ntap goFooterZmOutBtn\ntap goKnifeTouch zoomStartClick 1 Knife\ntap goZmKnife itemGet Knife\n"
		+ "tap goDool zoomStartClick 1 Doll";

	// Room 4: Nata, Hera and the Aube, the barricade opened with the Nata, up to the skull.
	const string Room4Items = Enter + "tap goNataTouch zoomStartClick 1 Nata\ntap goZmNata itemGet Nata\n"
		+ "tap goHeraTouch zoomStartClick 1 Hera\ntap goZmHera itemGet Hera\n"
		+ "tap goStoreRoomTouch zoomStartClick 1 Monooki\ntap goAube zoomDoubleStartClick 1 Aube\ntap goZmAube itemGet Aube\n"
		+ "tap goFooterZmOutBtn\ntap goFooterBtnRight";
	const string Room4Skull = Room4Items + "\ntap goIconNata\ntap goPlate comment 1 Blockade\nwait 3\ntap goFooterZmOutBtn\n"
		+ "tap goSecondfloor footerViewChangeClick 7\ntap goSkullTouch zoomStartClick 1 Skull";

	/// <summary>Turns dial d (1 to 4) up or down the given number of times.</summary>
	static string Dial(int d, string dir, int times) =>
		"tap " + dir + d + " inputLockPanel " + d + " " + dir + string.Concat(Enumerable.Repeat("\ntap " + dir + d, times - 1));

	/// <summary>
	/// Offset into Printed where the next Since call starts reading. xUnit builds a new instance
	/// for each test, so it starts at 0 and the first call returns everything printed so far.
	/// </summary>
	int mark;

	/// <summary>The lines printed since the last call.</summary>
	string[] Since()
	{
		// The split trims each line, and Assert.Contains on the array compares whole lines, so
		// "audio Aube" does not match "audio AubeSet". Moving mark to the end keeps a line from
		// being returned twice.
		string[] lines = Printed.Substring(mark).Split('\n', System.StringSplitOptions.TrimEntries);
		mark = Printed.Length;
		return lines;
	}

	[Fact]
	public void Room3Escape()
	{
		Launch("clearStage", 2);
		// The knife on the doll's eyes comes first and then the Aube on its mouth. The exit tap
		// with the Aube selected still stays in Room003 until the hole has been used.
		Play(Room3Items + "\ntap goIconKnife\ntap goDollEyes knifeMouthTouch\nwait 2\ntap goIconAube0\ntap goDollMouth mouthTouch\nwait 3\n"
			+ "tap goFooterZmOutBtn\ntap goIconAube0\ntap exit clearClick");
		Assert.Equal("Room003", Scene);
		// Here the exit tap after the hole's 3 s wait moves to ClearScene with no handler given.
		Play("tap goTouch03 comment 3 Hole\nwait 3\ntap exit");
		Assert.Equal("ClearScene", Scene);
		Assert.Equal(3, Pref("clearStage"));
		Assert.Equal(4, GameinfoScript.challengeStageNum);
	}

	[Fact]
	public void Room3FridgeDialsWrapAndOpenOnlyWithSkullLightAndHoldPhoto2()
	{
		const string Fridge = Enter + "tap goRefrigerator zoomStartClick 1 RefrigeratorNumber_s3";
		// 3-5-9 and the fourth dial one turn short of 6; the last "tap down4" makes 3-5-9-6.
		string almost = "\n" + Dial(1, "up", 3) + "\n" + Dial(2, "up", 5) + "\n" + Dial(3, "down", 1) + "\n" + Dial(4, "down", 3);
		Launch("clearStage", 2);
		Play(Fridge);
		// Each dial wraps: one turn down from 0 shows number9 and one turn up from 9 shows
		// number0. This leaves all four dials at 0 before the code is entered.
		for (int d = 1; d <= 4; d++) {
			Play(Dial(d, "down", 1));
			Assert.Equal("number9", Sprite("goZmLockDisp" + d));
			Play(Dial(d, "up", 1));
			Assert.Equal("number0", Sprite("goZmLockDisp" + d));
		}
		// From 0, dial 1 up 3 gives 3, dial 2 up 5 gives 5, dial 3 down 1 gives 9 and dial 4 down
		// 3 gives 7. The last down makes 6.
		Play(almost + "\ntap down4");
		Assert.Equal(new[] { "number3", "number5", "number9", "number6" }, Enumerable.Range(1, 4).Select(d => Sprite("goZmLockDisp" + d)));
		// The right code without SkullLight leaves the dial close-up showing and the open fridge
		// hidden.
		Assert.True(Active("goZmRefrigeratorNumber"));
		Assert.False(Active("goZmRefrigeraror"));

		// Room 10 lights the skull and saves SkullLight; the next launch finds it.
		Launch("SkullLight", 1);
		// Dial 4 is still at 7, so the fridge stays shut until the final turn.
		Play(Fridge + almost);
		Assert.False(Active("goZmRefrigeraror"));
		Play("tap down4");
		Assert.True(Active("goZmRefrigeraror"));
		Assert.False(Active("goZmRefrigeratorNumber"));
		// The photo shows when the fridge opens, but photoGetNo2 stays 0 until it is picked up.
		Assert.True(Active("goPhotoIni"));
		Assert.Equal(0, Pref("photoGetNo2"));
		Play("tap goPhotoIni zoomDoubleStartClick 1 Photo\ntap goZmPhoto itemGet Photo");
		Assert.Equal(1, Pref("photoGetNo2"));
	}

	[Fact]
	public void Room3DollTakesTheKnifeBeforeTheAube()
	{
		Launch("clearStage", 2);
		// The Aube on the mouth before the knife prints no "audio Aube". After that the hole gives
		// bubble 4 with no AubeSet, and the exit stays in Room003.
		Play(Room3Items + "\ntap goIconAube0\ntap goDollMouth mouthTouch\nwait 3");
		Assert.DoesNotContain("audio Aube", Since());
		Play("tap goFooterZmOutBtn\ntap goTouch03 comment 3 Hole\nwait 3\ntap exit clearClick");
		Assert.DoesNotContain("audio AubeSet", Since());
		Assert.True(Active("goStage1_fukidashi4"));
		Assert.Equal("Room003", Scene);

		// Re-entering the doll close-up and keeping the knife-then-Aube order charges it with
		// bubble 5.
		Play("tap goDool zoomStartClick 1 Doll\ntap goIconKnife\ntap goDollEyes knifeMouthTouch\nwait 2\ntap goIconAube0\ntap goDollMouth mouthTouch\nwait 3");
		Assert.Contains("audio Aube", Since());
		Assert.True(Active("goStage3_fukidashi5"));
	}

	[Fact]
	public void Room4Escape()
	{
		Launch("clearStage", 3);
		// The Hera opens the skull head and the Aube goes on the brain, then footerViewChangeClick
		// 1 returns to the hole's view.
		Play(Room4Skull + "\ntap goIconHera\ntap goZmSkullHead openSkull\ntap goIconAube0\ntap goZmSkullBrain brainTouch\nwait 3\n"
			+ "tap goFooterZmOutBtn\ntap goFirstFloor footerViewChangeClick 1\ntap goIconAube0\ntap exit clearClick");
		Assert.Equal("Room004", Scene);
		Play("tap goTouch04 comment 4 Hole\nwait 3\ntap exit");
		Assert.Equal("ClearScene", Scene);
		Assert.Equal(4, Pref("clearStage"));
		Assert.Equal(5, GameinfoScript.challengeStageNum);
	}

	[Fact]
	public void Room4BarricadeOpensTheSecondFloorOnlyWithTheNata()
	{
		Launch("clearStage", 3);
		// Without the Nata selected, the plate gives bubble 1, stays up, and the second floor
		// stays hidden.
		Play(Room4Items + "\ntap goPlate comment 1 Blockade\nwait 3");
		Assert.True(Active("goBg2_fukidashi1"));
		Assert.False(Active("goSecondfloor"));
		Assert.True(Active("goPlate"));
		// Throws away what the first try printed, so the next check sees only the Nata run.
		Since();
		Play("tap goFooterBtnLeft\ntap goFooterBtnRight\ntap goIconNata\ntap goPlate\nwait 3\ntap goFooterZmOutBtn");
		Assert.Contains("audio Gasagoso", Since());
		Assert.False(Active("goPlate"));
		Assert.False(Active("goIconNata"));
		// goSecondfloor shows only once the view is entered again.
		Play("tap goFooterBtnLeft\ntap goFooterBtnRight");
		Assert.True(Active("goSecondfloor"));
	}

	[Fact]
	public void Room4SkullOpensWithTheHeraBeforeTheAubeAndBeatsBetween()
	{
		Launch("clearStage", 3);
		// The Aube on the brain with the head closed, and then the head without the Hera, print
		// neither Aube nor Heart2, and the head stays.
		Play(Room4Skull + "\ntap goIconAube0\ntap goZmSkullBrain brainTouch\ntap goZmSkullHead openSkull\nwait 3");
		string[] before = Since();
		Assert.DoesNotContain("audio Aube", before);
		Assert.DoesNotContain("audio Heart2", before);
		Assert.True(Active("goZmSkullHead"));

		// With the Hera, Break and Heart2 print in the same step and the head goes.
		Play("tap goIconHera\ntap goZmSkullHead openSkull");
		string[] opened = Since();
		Assert.Contains("audio Break", opened);
		Assert.Contains("audio Heart2", opened);
		Assert.False(Active("goZmSkullHead"));

		Play("tap goIconAube0\ntap goZmSkullBrain brainTouch\nwait 3");
		string[] brain = Since();
		Assert.Contains("audio Aube", brain);
		// The brain step prints Aube but no new Heart2.
		Assert.DoesNotContain("audio Heart2", brain);
		Assert.False(Active("goZmSkullBrain"));
		Assert.True(Active("goStage4_fukidashi10"));
	}
}
