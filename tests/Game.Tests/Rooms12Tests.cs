/*
 * Plays rooms 1 and 2 as scripts of taps and waits, then checks the scene, saved prefs, active
 * objects, colliders and item-bar positions. The constant scripts chain into each other: Enter
 * opens room 1, Aube1 feeds Hair for room 1's route, and Ladder and Aube2 cover room 2. Each test
 * begins with Launch, often seeding clearStage or helpShowFlg, and each Play continues from where
 * the last one left the game. A second Launch inside a test starts over but keeps the prefs
 * written before it, which the help and photo tests depend on.
 */
using UnityEngine;
using Xunit;

/// <summary>Rooms 1 and 2 played from the Player, and GameManager's rules through room 2.</summary>
public class Rooms12Tests : PlayerTest
{
	/// <summary>
	/// Every test here plays this right after Launch. The 3 s wait outlasts the help panel's delay,
	/// which the help test places between 1.5 s and 2.1 s after the start tap.
	/// </summary>
	const string Enter = "tap goStartBtn gameSceneMove\nwait 3";

	// Room 2 up to the ladder in the bar: view 2, storeroom, the ladder's close-up, back to view 2.
	const string Ladder = "tap goFooterBtnRight footerViewChangeClick 2\ntap storeroom zoomStartClick 1 Monooki\n"
		+ "tap ladder zoomDoubleStartClick 1 Laddar\ntap goZmLadderUp itemGet Ladder\ntap goFooterZmOutBtn";

	/// <summary>
	/// Played straight after Enter in the item-bar test, it is the first pickup there, so the Aube
	/// lands in the lowest slot at x -255.5.
	/// </summary>
	const string Aube2 = "tap aube zoomStartClick 1 Aube\ntap goZmAube itemGet Aube";

	// Room 1: the Aube taken in view 3; then the hair taken off with it, and back in view 1.
	const string Aube1 = "tap goFooterBtnRight footerViewChangeClick 2\ntap goFooterBtnRight\n"
		+ "tap aube zoomStartClick 1 Aube\ntap goZmAube itemGet Aube";
	/// <summary>
	/// Starts in view 1. It needs the Aube picked in Aube1 selected on the jizou close-up to take
	/// the hair, and the two left arrows at the end go from view 3 back to view 1 where the hole
	/// is.
	/// </summary>
	const string Hair = Aube1 + "\ntap jizou zoomStartClick 1 Hair\ntap goIconAube0\ntap goZmHair hairTouch\nwait 3\n"
		+ "tap goFooterZmOutBtn\ntap goFooterBtnLeft\ntap goFooterBtnLeft";

	[Fact]
	public void Room1Escape()
	{
		// clearStage 0 opens room 1. After the escape it reads 1, so the pref holds the number of
		// rooms cleared.
		Launch("clearStage", 0);
		Play(Enter + "\ntap helpClose helpClear\n" + Hair + "\ntap goIconAube0\ntap goTouch01 comment 1 Hole\ntap exit clearClick");
		// The exit tap that comes straight after the hole leaves the scene at Room001. Only the
		// exit tap after a further 3 s wait moves it to ClearScene.
		Assert.Equal("Room001", Scene);
		Play("wait 3\ntap exit clearClick");
		Assert.Equal("ClearScene", Scene);
		// Clearing room n raises clearStage from n-1 to n and sets challengeStageNum to n+1, here
		// 0 to 1 and 2. Every Escape test checks the same step.
		Assert.Equal(1, Pref("clearStage"));
		Assert.Equal(2, GameinfoScript.challengeStageNum);
	}

	[Fact]
	public void Room1HelpPanelShowsAfter2sOnTheFirstRunOnly()
	{
		// No pref is seeded here. The other room 1 tests seed helpShowFlg 1 to skip the panel.
		Launch();
		Play("tap goStartBtn gameSceneMove");
		Play("wait 1");
		// At 1 s, before the panel, the arrows are hidden and the cupboard's collider is off, so
		// the room takes no input yet.
		Assert.False(Active("goFooterBtnRight"));
		Assert.False(Obj("goCupBoad").GetComponent<BoxCollider>().enabled);
		Play("wait 0.5");
		Assert.False(Active("HelpPanel"));
		// The panel appears between 1.5 s and 2.1 s, and showing it writes helpShowFlg 1.
		Play("wait 0.6");
		Assert.True(Active("HelpPanel"));
		Assert.Equal(1, Pref("helpShowFlg"));
		Play("tap helpClose helpClear");
		Assert.False(Active("HelpPanel"));
		// Closing the panel turns on the arrows, header and hole set, and enables the cupboard and
		// umbrella colliders.
		foreach (string name in new[] { "goFooterBtnLeft", "goFooterBtnRight", "Arrow_v1_Right", "goHeaderSet", "goHoleSet" }) {
			Assert.True(Active(name), name);
		}
		Assert.True(Obj("goCupBoad").GetComponent<BoxCollider>().enabled);
		Assert.True(Obj("goUmbrellaTouch").GetComponent<BoxCollider>().enabled);

		// The relaunch keeps helpShowFlg 1 from the first run, so after 3 s the panel stays hidden
		// and the room is already live.
		Launch();
		Play("tap goStartBtn gameSceneMove");
		Play("wait 3");
		Assert.False(Active("HelpPanel"));
		Assert.True(Active("goFooterBtnRight"));
		Assert.True(Obj("goCupBoad").GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void Room1HoleWithTheAubeBeforeTheHairGivesBubble4AndNoExit()
	{
		Launch("helpShowFlg", 1);
		// This is Aube1 without the hair step, followed by two left arrows from view 3 back to
		// view 1 for the hole.
		Play(Enter + "\n" + Aube1 + "\ntap goFooterBtnLeft\ntap goFooterBtnLeft\ntap goIconAube0\ntap goTouch01 comment 1 Hole");
		// Without the hair, the hole answers with bubble 4. The exit tap after 3 s stays in
		// Room001, the Aube remains on the bar and goAube1Comp stays hidden.
		Assert.True(Active("goStage1_fukidashi4"));
		Play("wait 3\ntap exit clearClick");
		Assert.Equal("Room001", Scene);
		Assert.True(Active("goIconAube0"));
		Assert.False(Active("goAube1Comp"));
	}

	[Fact]
	public void Room1PhotoIsSavedAndUncoveredInTheGallery()
	{
		Launch("helpShowFlg", 1);
		Play(Enter + "\ntap photo zoomStartClick 1 Photo\ntap goZmPhoto itemGet Photo");
		// Picking up the photo writes photoGetNo1 1 at once and shows its icon.
		Assert.Equal(1, Pref("photoGetNo1"));
		Assert.True(Active("goIconPhoto"));
		// The relaunch keeps photoGetNo1, so the gallery hides loc1 while loc2 stays active.
		Launch();
		Play("tap goGallery gallerySceneMove");
		Assert.Equal("galleryScene", Scene);
		Assert.False(Active("loc1"));
		Assert.True(Active("loc2"));
	}

	[Fact]
	public void Room2Escape()
	{
		Launch("clearStage", 1);
		// The route runs: ladder to the heroine, bubbles 5 and 6 hand it over, the wait lets the
		// handle appear, the handle on its spot reveals the blood, then the Aube on the blood and
		// three right arrows to hole 2.
		Play(Enter + "\n" + Ladder + "\ntap goFooterBtnRight\ntap goIconLadder\ntap heroine comment 1 Heroine\n"
			+ "tap bubble5 longComment stage2_fukidashi6\ntap bubble6 heroineLadder\nwait 3\ntap goZmHandle itemGet Handle\n"
			+ "tap goFooterBtnRight\ntap goIconHandle\ntap handle comment 1 HandleTouch\n" + Aube2 + "\ntap goIconAube0\n"
			+ "tap goBlood touchBlood\nwait 3\ntap goFooterZmOutBtn\ntap goFooterBtnRight\ntap goFooterBtnRight\n"
			+ "tap goFooterBtnRight\ntap goIconAube0\ntap goTouch02 comment 2 Hole\ntap exit clearClick");
		Assert.Equal("Room002", Scene);
		Play("wait 3\ntap exit clearClick");
		Assert.Equal("ClearScene", Scene);
		Assert.Equal(2, Pref("clearStage"));
		Assert.Equal(3, GameinfoScript.challengeStageNum);
	}

	[Fact]
	public void Room2LadderHeroineHandleChainOnTheItemBar()
	{
		Launch("clearStage", 1);
		Play(Enter + "\n" + Aube2 + "\n" + Ladder);
		// A pickup takes the lowest free slot, at that slot's place.
		Assert.Equal(new Vector3(-255.5f, 535.6f, 0), Obj("goIconAube0").transform.localPosition);
		// The second pickup sits 102.2 to the right of the first (-255.5 + 102.2 = -153.3), at the
		// same height.
		Assert.Equal(new Vector3(-153.3f, 535.6f, 0), Obj("goIconLadder").transform.localPosition);
		// The heroine without the ladder gives bubble 3; a comment tap while it is up is ignored.
		Play("tap goFooterBtnRight\ntap heroine comment 1 Heroine\ntap goIconLadder\ntap heroine comment 1 Heroine");
		Assert.True(Active("goStage2_fukidashi3"));
		Assert.False(Active("goStage2_fukidashi5"));
		// Selecting lights only the selected slot.
		Play("tap goFooterBtnLeft\ntap goFooterBtnRight\ntap goIconAube0");
		Assert.True(Active("goItemChoiceBg1"));
		Play("tap goIconLadder\ntap heroine comment 1 Heroine");
		// Choosing the ladder moves the highlight from goItemChoiceBg1 to goItemChoiceBg2, the
		// ladder's slot. With it selected the heroine answers with bubble 5.
		Assert.False(Active("goItemChoiceBg1"));
		Assert.True(Active("goItemChoiceBg2"));
		Assert.True(Active("goStage2_fukidashi5"));
		// The ladder is used up, its slot freed; the handle shows 2 s later and takes that slot.
		Play("tap bubble5 longComment stage2_fukidashi6\ntap bubble6 heroineLadder\nwait 1");
		Assert.False(Active("goIconLadder"));
		Assert.False(Active("goItemChoiceBg2"));
		// One second after bubble 6, the handle is not yet showing.
		Assert.False(Active("goZmHandle"));
		Play("wait 1.1\ntap goZmHandle itemGet Handle");
		// The handle takes slot 2 at -153.3, the one the ladder freed, rather than a third slot.
		Assert.Equal(new Vector3(-153.3f, 535.6f, 0), Obj("goIconHandle").transform.localPosition);
		// The handle spot shows the blood only with the handle selected.
		Play("tap goFooterBtnRight\ntap handle comment 1 HandleTouch");
		Assert.True(Active("goStage2_fukidashi1"));
		Assert.False(Active("goBlood"));
		// Leaving and re-entering the view before choosing the handle, then tapping the spot,
		// shows the blood and uses up the handle.
		Play("tap goFooterBtnLeft\ntap goFooterBtnRight\ntap goIconHandle\ntap handle comment 1 HandleTouch");
		Assert.True(Active("goBlood"));
		Assert.False(Active("goIconHandle"));
	}

	[Fact]
	public void ViewRingArrowsAndZoomReturn()
	{
		Launch("clearStage", 1);
		Play(Enter + "\ntap goFooterBtnRight footerViewChangeClick 2");
		// Five right taps from view 2 go 3, 4, 5, 6 and wrap to 1. Each step hides the view before
		// it, and the view before 1 is 6.
		foreach (int view in new[] { 3, 4, 5, 6, 1 }) {
			Play("tap goFooterBtnRight");
			Assert.True(Active("goPanelView" + view), "right to " + view);
			Assert.False(Active("goPanelView" + (view == 1 ? 6 : view - 1)));
		}
		Play("tap goFooterBtnLeft");
		Assert.True(Active("goPanelView6"));
		// Four more left taps go from 6 to 5, 4, 3 and 2.
		Play("tap goFooterBtnLeft\ntap goFooterBtnLeft\ntap goFooterBtnLeft\ntap goFooterBtnLeft");
		Assert.True(Active("goPanelView2"));
		// A zoom, an inner zoom and the two zoom-outs come back to view 2.
		Play("tap storeroom zoomStartClick 1 Monooki\ntap ladder zoomDoubleStartClick 1 Laddar");
		// Inside the inner zoom the arrows are hidden.
		Assert.False(Active("goFooterBtnRight"));
		// The first zoom-out closes only the inner close-up and keeps goPanelZoom. The second
		// returns to view 2 with its floor object showing.
		Play("tap goFooterZmOutBtn");
		Assert.False(Active("goZmLadderUp"));
		Assert.True(Active("goPanelZoom"));
		Play("tap goFooterZmOutBtn");
		Assert.False(Active("goPanelZoom"));
		Assert.True(Active("goPanelView2"));
		Assert.True(Active("gofloor02"));
		Play("tap goFooterBtnRight");
		Assert.True(Active("goPanelView3"));
		// The fridge's close-up is its dial, not the storeroom.
		Play("tap fridge zoomStartClick 3 Refrigerator");
		Assert.True(Active("goZmRefrigeratorNumber"));
		Assert.False(Active("goZmMonooki"));
		Play("tap goFooterZmOutBtn");
		// Views 7 and 8, reached through footerViewChangeClick, show neither arrow. The second
		// floor tap is played from view 7.
		foreach (int view in new[] { 7, 8 }) {
			Play("tap floor footerViewChangeClick " + view);
			Assert.True(Active("goPanelView" + view));
			Assert.False(Active("goFooterBtnLeft"));
			Assert.False(Active("goFooterBtnRight"));
		}
	}
}
