/*
 * Plays rooms 5 and 6 and checks the item bar, the Aube icon's sprite, bubbles and printed audio
 * lines. Room5Items and FiveDoorTaps bring room 5 to its hand puzzle, and Room6Storeroom followed
 * by Room6Down brings room 6 from the storeroom to the basement's light and orb. These tests
 * search the whole Printed text rather than a per-step mark, so each audio check covers everything
 * since Launch. As a substring check, "audio Aube" would also match "audio AubeSet".
 */
using UnityEngine;
using Xunit;

public class Rooms56Tests : PlayerTest
{
	// Room 5: the orb from the drawer (slot 1) and the gum (slot 2), on view 1.
	const string Room5Items = "tap goStartBtn gameSceneMove\ntap drawer zoomStartClick 1 Drawer\n"
		+ "tap goAube zoomDoubleStartClick 1 Aube\ntap goZmAube itemGet Aube\ntap goFooterZmOutBtn\n"
		+ "tap goGum zoomStartClick 1 Gum\ntap goZmGum itemGet Gum";

	// Left twice to the bathroom door on view 5, and five taps on it.
	const string FiveDoorTaps = "tap goFooterBtnLeft\ntap goFooterBtnLeft\n"
		+ "tap door comment 1 BathRoomDoor\ntap door\ntap door\ntap door\ntap door";

	// Room 6: view 2, the bar (slot 1) and the ladder (slot 2) from the storeroom, zoom closed.
	const string Room6Storeroom = "tap goStartBtn gameSceneMove\ntap goFooterBtnRight footerViewChangeClick 2\n"
		+ "tap monooki zoomStartClick 1 Monooki\ntap goBar zoomDoubleStartClick 1 Bar\ntap goZmBar itemGet Bar\n"
		+ "tap goLadderOnMonooki zoomDoubleStartClick 1 Ladder\ntap goZmLadder itemGet Ladder\ntap goFooterZmOutBtn";

	// Room 6, after the storeroom: carpet, lid, ladder, then the light (slot 1) and the orb (slot 2).
	const string Room6Down = "tap goCarpet clearCarpet\ntap goIconBar\ntap goLid OpenLid\nwait 4.5\n"
		+ "tap goIconLadder\ntap goToUnderRoomTouch toUnderRoomTouch\nwait 3\n"
		+ "tap drawer zoomStartClick 1 Drawer\ntap goLight zoomDoubleStartClick 1 Light\ntap goZmLight itemGet Light\n"
		+ "tap goFooterZmOutBtn\ntap aube zoomStartClick 1 Aube\ntap goZmAube itemGet Aube";

	/// <summary>
	/// Reads the sprite of goIconAube0's Img child. Once the orb is charged it reads itemicon_aube
	/// followed by the room number, as in itemicon_aube5 and itemicon_aube6.
	/// </summary>
	static string AubeIcon => Obj("goIconAube0").transform.FindChild("Img").GetComponent<UISprite>().spriteName;

	[Fact]
	public void Room5Escapes()
	{
		Launch("clearStage", 4);
		// Six door taps start the hand, the gum stops it and the Aube goes on the stopped hand.
		// Two right arrows then go from view 5 through 6 back to view 1 and the hole.
		Play(Room5Items + "\n" + FiveDoorTaps + "\ntap door\ntap goIconGum\ntap goHandAnime stopHand\n"
			+ "tap goIconAube0\ntap goHandStop handTouch\nwait 3\ntap goFooterZmOutBtn\ntap goFooterBtnRight\n"
			+ "tap goFooterBtnRight\ntap goIconAube0\ntap goTouch05 comment 5 Hole\ntap exit clearClick");
		Assert.Equal("Room005", Scene);
		Play("wait 3\ntap exit clearClick");
		Assert.Equal("ClearScene", Scene);
		Assert.Equal(5, Pref("clearStage"));
		Assert.Equal(6, GameinfoScript.challengeStageNum);
	}

	[Fact]
	public void Room5SixthDoorTapStartsTheHandTheGumStopsItAndTheStoppedHandChargesTheOrb()
	{
		Launch("clearStage", 4);
		// The orb not yet charged: hole 5 answers with a bubble only.
		Play(Room5Items + "\ntap goIconAube0\ntap goTouch05 comment 5 Hole");
		// The hole gives the wrong-place bubble 4 and nothing is set.
		Assert.True(Active("goStage1_fukidashi4"));
		Assert.DoesNotContain("audio AubeSet", Printed);

		// Five taps do not start the hand. The sixth prints Arm and shows bubble 4.
		Play(FiveDoorTaps);
		Assert.DoesNotContain("audio Arm", Printed);
		Play("tap door");
		Assert.Contains("audio Arm", Printed);
		Assert.True(Active("goStage5_fukidashi4"));

		// The orb (still selected) on the moving hand: a bubble, no charge.
		Play("tap goHandAnime stopHand\ntap goHandStop handTouch\nwait 3");
		// The Aube on the moving hand gives bubble 5, leaves the gum on the bar and prints no Aube
		// line.
		Assert.True(Active("goStage5_fukidashi5"));
		Assert.True(Active("goIconGum"));
		Assert.DoesNotContain("audio Aube", Printed);
		Assert.NotEqual("itemicon_aube5", AubeIcon);

		// The gum stops the hand: Gum prints, the gum is used up, and the moving hand is swapped
		// for the stopped one.
		Play("tap goIconGum\ntap goHandAnime stopHand");
		Assert.Contains("audio Gum", Printed);
		Assert.False(Active("goIconGum"));
		Assert.False(Active("goHandAnime"));
		Assert.True(Active("goHandStop"));
		Play("wait 1");
		Assert.Equal(Vector3.zero, Obj("goPanelView5").transform.localPosition); // the knocks' shake is over

		// The Aube on the stopped hand changes the icon to itemicon_aube5 and removes the hand,
		// with bubble 7.
		Play("tap goIconAube0\ntap goHandStop handTouch\nwait 3");
		Assert.Equal("itemicon_aube5", AubeIcon);
		Assert.False(Active("goHandStop"));
		Assert.True(Active("goStage5_fukidashi7"));
	}

	[Fact]
	public void Room5PhotoIsSavedAsPhotoGetNo3AndTakesNoSlot()
	{
		Launch("clearStage", 4);
		Play("tap goStartBtn gameSceneMove\ntap photo zoomStartClick 1 Photo");
		// photoGetNo3 is 0 before the pickup, and it is written at the pickup itself.
		Assert.Equal(0, Pref("photoGetNo3"));
		Play("tap goZmPhoto itemGet Photo");
		Assert.Equal(1, Pref("photoGetNo3"));
		Assert.True(Active("goIconPhoto"));
		Play("tap goFooterZmOutBtn\ntap drawer zoomStartClick 1 Drawer\ntap goAube zoomDoubleStartClick 1 Aube\n"
			+ "tap goZmAube itemGet Aube");
		// Although the photo icon shows, the Aube picked next still takes slot 1 at -255.5.
		Assert.Equal(new Vector3(-255.5f, 535.6f, 0), Obj("goIconAube0").transform.localPosition);
	}

	[Fact]
	public void Room6Escapes()
	{
		Launch("clearStage", 5);
		// The light is selected before going down, the Aube goes on the skin, and then it is up to
		// view 2 and one left arrow to hole 6 in view 1.
		Play(Room6Storeroom + "\n" + Room6Down + "\ntap goIconLight\ntap goUnderGroundfloor footerViewChangeClick 8\n"
			+ "wait 3\ntap goIconAube0\ntap goSkin skinTouch\nwait 3\ntap goFooterZmOutBtn\n"
			+ "tap goFiestRoomOnUnder footerViewChangeClick 2\ntap goFooterBtnLeft\ntap goIconAube0\n"
			+ "tap goTouch06 comment 6 Hole\ntap exit clearClick");
		Assert.Equal("Room006", Scene);
		Play("wait 3\ntap exit clearClick");
		Assert.Equal("ClearScene", Scene);
		Assert.Equal(6, Pref("clearStage"));
		Assert.Equal(7, GameinfoScript.challengeStageNum);
	}

	[Fact]
	public void Room6CarpetLidWithTheBarAndLadderDown()
	{
		Launch("clearStage", 5);
		Play(Room6Storeroom);
		// Storeroom items are picked, but the carpet is still down until it is tapped.
		Assert.True(Active("goCarpet"));
		Play("tap goCarpet clearCarpet");
		Assert.False(Active("goCarpet"));
		// It stays lifted when view 2 is entered again.
		Play("tap goFooterBtnRight\ntap goFooterBtnLeft");
		Assert.False(Active("goCarpet"));

		// Without the bar, the lid is still there after 4.5 s and no Bar line prints.
		Play("tap goLid OpenLid\nwait 4.5");
		Assert.True(Active("goLid"));
		Assert.DoesNotContain("audio Bar", Printed);

		// With the bar, the lid still shows at 2 s and is gone by 4.5 s, and the bar is used up.
		// It stays open after leaving and coming back.
		Play("tap goIconBar\ntap goLid OpenLid\nwait 2");
		Assert.True(Active("goLid"));
		Play("wait 2.5");
		Assert.False(Active("goLid"));
		Assert.False(Active("goIconBar"));
		Play("tap goFooterBtnRight\ntap goFooterBtnLeft");
		Assert.False(Active("goLid"));

		// Without the ladder selected, the opening gives bubble 5, stays, and Monooto does not
		// print.
		Play("tap goToUnderRoomTouch toUnderRoomTouch\nwait 3");
		Assert.True(Active("goToUnderRoomTouch"));
		Assert.True(Active("goStage6_fukidashi5"));
		Assert.DoesNotContain("audio Monooto", Printed);

		// With the ladder, Monooto prints, the opening goes, the ladder is used up and bubble 6
		// shows.
		Play("tap goIconLadder\ntap goToUnderRoomTouch toUnderRoomTouch\nwait 3");
		Assert.Contains("audio Monooto", Printed);
		Assert.False(Active("goToUnderRoomTouch"));
		Assert.False(Active("goIconLadder"));
		Assert.True(Active("goStage6_fukidashi6"));
	}

	[Fact]
	public void Room6BasementOverlayLiftsOnlyWithTheLightSelected()
	{
		Launch("clearStage", 5);
		// The Aube is selected instead of the light when going down. After 3 s, tapping the
		// overlay gives bubble 7 and it stays.
		Play(Room6Storeroom + "\n" + Room6Down + "\ntap goIconAube0\ntap goUnderGroundfloor footerViewChangeClick 8\n"
			+ "wait 3\ntap goOverRay overayTouch\nwait 3");
		Assert.True(Active("goOverRay"));
		Assert.True(Active("goStage6_fukidashi7"));

		// With the light selected, tapping the overlay removes it.
		Play("tap goIconLight\ntap goOverRay overayTouch\nwait 3");
		Assert.False(Active("goOverRay"));

		// With the light still selected, coming down again lifts it on arrival.
		Play("tap goFiestRoomOnUnder footerViewChangeClick 2\ntap goUnderGroundfloor footerViewChangeClick 8");
		// Right after arrival the overlay still shows. It is gone within 3 s.
		Assert.True(Active("goOverRay"));
		Play("wait 3");
		Assert.False(Active("goOverRay"));
	}

	[Fact]
	public void Room6OrbOnTheSkinOpensHole6()
	{
		Launch("clearStage", 5);
		// The orb not yet on the skin: hole 6 answers with a bubble only.
		Play(Room6Storeroom + "\n" + Room6Down + "\ntap goFooterBtnLeft\ntap goIconAube0\ntap goTouch06 comment 6 Hole");
		Assert.True(Active("goStage1_fukidashi4"));
		Assert.DoesNotContain("audio AubeSet", Printed);

		// The light is selected on the way down. Tapping the skin with it gives bubble 8 and the
		// skin stays.
		Play("tap goFooterBtnRight\ntap goIconLight\ntap goUnderGroundfloor footerViewChangeClick 8\nwait 3\n"
			+ "tap goSkin skinTouch");
		Assert.True(Active("goStage6_fukidashi8"));
		Assert.True(Active("goSkin"));

		// The Aube on the skin turns the icon into itemicon_aube6 and removes the skin, with
		// bubble 9.
		Play("tap goIconAube0\ntap goSkin skinTouch\nwait 3");
		Assert.Equal("itemicon_aube6", AubeIcon);
		Assert.False(Active("goSkin"));
		Assert.True(Active("goStage6_fukidashi9"));
	}
}
