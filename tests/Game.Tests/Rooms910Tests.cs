/*
 * Plays rooms 9 and 10 and the pref they share: room 10 writes SkullLight, and only with it saved
 * do the fridges of rooms 9 and 10 open on their codes. The verbatim-string constants are script
 * pieces joined in order. Items9, Event9, Floor9 and Hole9 make room 9's route, and Items10,
 * Light10, Skull10 and Heart10, which contains Dial10, make Route10. Timed checks bracket a moment
 * with paired waits, such as 1.9 s and then 0.2 s, and the two endings wait out long sequences
 * until the title scene returns.
 */
using System;
using UnityEngine;
using Xunit;

public class Rooms910Tests : PlayerTest
{
	const string Enter = "tap goStartBtn gameSceneMove\n";
	// The first arrow tap of a room is wired by the scene; after it the code wires the arrows.
	const string First = "tap goFooterBtnRight footerViewChangeClick 2\n";

	// Room 9, from view 2: the bar, the coin and the scoop, then down to the heroine (view 8).
	const string Items9 = @"tap goStoreRoom zoomStartClick 2 Monooki
tap goBar zoomDoubleStartClick 2 Bar
tap goZmBar itemGet Bar
tap goFooterZmOutBtn
tap goSecondfloor footerViewChangeClick 7
tap goDrawerTouch zoomStartClick 7 Drawer
tap goCoinInDrawer zoomDoubleStartClick 7 Coin
tap goZmCoin itemGet Coin
tap goFooterZmOutBtn
tap goScop zoomStartClick 7 Scop
tap goZmScop itemGet Scop
tap goFirstFloor footerViewChangeClick 2
tap goUnderGroundfloor footerViewChangeClick 8
";
	/// <summary>
	/// The talk from bubble 2 to bubble 3, the 3 s after it, and then the Aube close-up the event
	/// leaves behind.
	/// </summary>
	const string Event9 = @"tap goHeroin_s9 comment 8 Heroine
tap goStage9_fukidashi2 commentCler
tap goHeroin_s9
tap goStage9_fukidashi3 heroineCommentTouch
wait 3
tap goZmAube itemGet Aube
";
	/// <summary>
	/// The bar opens the breakage, the coin goes on the four screws, and the scoop clears three
	/// soil patches with a 3 s wait each. The Aube goes on the spine, then it is up to view 2 and
	/// left to hole 9 with the Aube selected.
	/// </summary>
	const string Floor9 = @"tap goIconBar
tap goFloorBreakage1 floorBar
tap goFloorBreakage2 zoomStartClick 8 FloorBreakage
tap goIconCoin
tap goScrew1 ScrewCoin 1
tap goScrew2 ScrewCoin 2
tap goScrew3 ScrewCoin 3
tap goScrew4 ScrewCoin 4
wait 3
tap goIconScop
tap goSoil1 soilScop 1
wait 3
tap goSoil2 soilScop 2
wait 3
tap goSoil3 soilScop 3
wait 3
tap goIconAube0
tap goSpineInGround spineTouch
wait 3
tap goFooterZmOutBtn
tap goFiestRoomOnUnder footerViewChangeClick 2
tap goFooterBtnLeft
tap goIconAube0
";
	/// <summary>
	/// Hole 9 with the Aube selected, then the exit tap once 3 s have passed.
	/// </summary>
	const string Hole9 = "tap goTouch09 comment 9 Hole\nwait 3\ntap exit clearClick";
	// The fridge of room 9 (view 4), dialled to 3-1-0-6; one more turn down gives 3-1-0-5.
	const string Fridge9 = First + @"tap goFooterBtnRight
tap goFooterBtnRight
tap Refrigerator zoomStartClick 4 RefrigeratorNumber_s9
tap d1 inputLockPanel 1 up
tap d1
tap d1
tap d2 inputLockPanel 2 up
tap d4 inputLockPanel 4 down
tap d4
tap d4
tap d4
";
	/// <summary>
	/// Picks up the photo from the open room 9 fridge and zooms out to view 4.
	/// </summary>
	const string Photo9 = "tap goPhotoIni zoomDoubleStartClick 4 Photo\ntap goZmPhoto itemGet Photo\ntap goFooterZmOutBtn\n";

	// Room 10: four items in view 1, the light in the drawer upstairs, the skull.
	const string Items10 = @"tap goUmbrella zoomStartClick 1 Umbrella
tap goZmUmbrella itemGet Umbrella
tap goHera zoomStartClick 1 Hera
tap goZmHera itemGet Hera
tap goEyeRight zoomStartClick 1 EyeRight
tap goZmEyeRight itemGet EyeRight
tap goEyeLeft zoomStartClick 1 EyeLeft
tap goZmEyeLeft itemGet EyeLeft
";
	const string Light10 = @"tap goSecondfloor footerViewChangeClick 7
tap goDrawerTouch zoomStartClick 7 Drawer
tap goLightInDrawer zoomDoubleStartClick 7 Light
tap goZmLight itemGet Light
tap goFooterZmOutBtn
";
	/// <summary>
	/// The Hera on the head, the light in the socket, then both eyes. Zooming out after the left
	/// eye leaves the close-up complete, which is what writes SkullLight.
	/// </summary>
	const string Skull10 = @"tap goSkullTouch zoomStartClick 7 Skull
tap goIconHera
tap goZmSkullHead skullHeadTouch
tap goIconLight
tap socket skullLightSet
tap goIconEyeRight
tap eyes skullEyeSet
tap goIconEyeLeft
tap eyes
tap goFooterZmOutBtn
";
	// The fridge of room 10 (view 4), dialled to 3-5-9-7; one more turn down gives 3-5-9-6.
	const string Dial10 = @"tap Refrigerator zoomStartClick 4 RefrigeratorNumber_s10
tap d1 inputLockPanel 1 up
tap d1
tap d1
tap d2 inputLockPanel 2 up
tap d2
tap d2
tap d2
tap d2
tap d3 inputLockPanel 3 down
tap d4 inputLockPanel 4 down
tap d4
tap d4
";
	// From view 7: the Aube in the basement cabinet, the heart in the fridge, back to the door.
	const string Heart10 = @"tap goFirstFloor footerViewChangeClick 2
tap goUnderGroundfloor footerViewChangeClick 8
tap goCabinet zoomStartClick 8 Cabinet
tap goAube zoomDoubleStartClick 8 Aube
tap goZmAube itemGet Aube
tap goFooterZmOutBtn
tap goFiestRoomOnUnder footerViewChangeClick 2
tap goFooterBtnRight
tap goFooterBtnRight
" + Dial10 + @"tap d4
tap goIconAube0
tap goHeartInRefrigerator heartTouch
wait 3
tap goFooterZmOutBtn
tap goFooterBtnLeft
tap goFooterBtnLeft
tap goFooterBtnLeft
tap goIconAube0
tap goTouch10 comment 10 Hole
";
	/// <summary>
	/// Items in view 1, First to view 2, the light upstairs, the full skull, then the heart and
	/// hole 10.
	/// </summary>
	const string Route10 = Enter + Items10 + First + Light10 + Skull10 + Heart10;

	/// <summary>
	/// Whether the object's box collider is enabled. Here it shows when the bar icon can be chosen.
	/// </summary>
	static bool Collider(string name) => Obj(name).GetComponent<BoxCollider>().enabled;

	[Fact]
	public void Room9CanBeEscaped()
	{
		Launch("clearStage", 8);
		// The exit tap before the hole keeps Room009. Hole9 then ends in ClearScene.
		Play(Enter + First + Items9 + Event9 + Floor9 + "tap exit clearClick");
		Assert.Equal("Room009", Scene);
		Play(Hole9);
		Assert.Equal("ClearScene", Scene);
		Assert.Equal(9, Pref("clearStage"));
		Assert.Equal(10, GameinfoScript.challengeStageNum);
	}

	[Fact]
	public void Room9HeroineEventOpensTheFloorForTheBar()
	{
		Launch("clearStage", 8);
		Play(Enter + First + Items9 + "tap goHeroin_s9 comment 8 Heroine");
		Assert.True(Active("goStage9_fukidashi2"));
		Play("tap goStage9_fukidashi2 commentCler\ntap goHeroin_s9");
		Assert.True(Active("goStage9_fukidashi3"));
		// While bubble 3 is up, the bar icon's collider is off.
		Assert.False(Collider("goIconBar"));
		// The heroine leaves between 1.9 s and 2.1 s. Then bubble 4, goFaceLarge3 and the Aube
		// close-up show, with only the first breakage part.
		Play("tap goStage9_fukidashi3 heroineCommentTouch\nwait 1.9");
		Assert.True(Active("goHeroin_s9"));
		Play("wait 0.2");
		Assert.False(Active("goHeroin_s9"));
		Assert.True(Active("goStage9_fukidashi4") && Active("goFaceLarge3") && Active("goZmAube"));
		Assert.True(Active("goFloorBreakage1") && !Active("goFloorBreakage2"));
		// Tapping the breakage without the bar gives bubble 6 and leaves it, and the bar's
		// collider is on again.
		Play("tap goZmAube itemGet Aube\ntap goFloorBreakage1 floorBar");
		Assert.True(Active("goIconAube0") && Collider("goIconBar"));
		Assert.True(Active("goStage9_fukidashi6") && Active("goFloorBreakage1") && Active("goIconBar"));
		// With the bar, the first breakage part gives way to the second and the bar is used up.
		Play("tap goIconBar\ntap goFloorBreakage1");
		Assert.True(Active("goFloorBreakage2") && !Active("goFloorBreakage1"));
		Assert.False(Active("goIconBar"));
	}

	[Fact]
	public void Room9CoinScoopAndAubeWorkUnderTheFloor()
	{
		Launch("clearStage", 8);
		// Arriving at the breakage close-up shows bubble 7.
		Play(Enter + First + Items9 + Event9 + "tap goIconBar\ntap goFloorBreakage1 floorBar\ntap goFloorBreakage2 zoomStartClick 8 FloorBreakage");
		Assert.True(Active("goStage9_fukidashi7"));
		// The first screw tap, made without the coin, does not count, so after three coin taps the
		// cover and screw 4 remain.
		Play("tap goScrew1 ScrewCoin 1\ntap goIconCoin\ntap goScrew1\ntap goScrew2 ScrewCoin 2\ntap goScrew3 ScrewCoin 3\nwait 3");
		Assert.True(Active("goCover") && Active("goIconCoin") && Active("goScrew4"));
		// Screw 4 ends it: the coin is used up by 2.2 s and the cover is gone by 2.4 s, with
		// bubble 9.
		Play("tap goScrew4 ScrewCoin 4\nwait 2.2");
		Assert.False(Active("goIconCoin"));
		Assert.True(Active("goCover"));
		Play("wait 0.2");
		Assert.False(Active("goCover"));
		Assert.True(Active("goStage9_fukidashi9"));
		// Soil tapped without the scoop stays.
		Play("tap goSoil1 soilScop 1\nwait 3");
		Assert.True(Active("goSoil1"));
		// The scoop stays on the bar through the first two patches and is used up at the third,
		// with bubble 10.
		Play("tap goIconScop\ntap goSoil1\nwait 3\ntap goSoil2 soilScop 2\nwait 3");
		Assert.False(Active("goSoil1") || Active("goSoil2"));
		Assert.True(Active("goIconScop"));
		Play("tap goSoil3 soilScop 3\nwait 3");
		Assert.False(Active("goSoil3") || Active("goIconScop"));
		Assert.True(Active("goStage9_fukidashi10"));
		// The spine without the Aube stays. With the Aube it goes between 1.9 s and 2.1 s and the
		// icon becomes itemicon_aube9.
		Play("tap goSpineInGround spineTouch\nwait 3");
		Assert.True(Active("goSpineInGround"));
		Play("tap goIconAube0\ntap goSpineInGround\nwait 1.9");
		Assert.True(Active("goSpineInGround"));
		Play("wait 0.2");
		Assert.False(Active("goSpineInGround"));
		Assert.True(Active("goStage9_fukidashi11"));
		Assert.Equal("itemicon_aube9", Obj("goIconAube0").transform.FindChild("Img").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void Room9FridgeOpensOnItsCodeOnlyWithSkullLight()
	{
		Launch("clearStage", 8);
		// The code 3-1-0-5 without SkullLight keeps the fridge shut.
		Play(Enter + Fridge9 + "tap d4");
		Assert.False(Active("goZmRefrigeraror"));
		// A new launch, with SkullLight saved as room 10 saves it.
		Launch("SkullLight", 1);
		Play(Enter + Fridge9);
		Assert.False(Active("goZmRefrigeraror"));
		Play("tap d4");
		// With SkullLight, the same last turn opens the fridge and shows the photo. photoGetNo5 is
		// written on pickup.
		Assert.True(Active("goZmRefrigeraror") && Active("goPhotoIni"));
		Assert.Equal(0, Pref("photoGetNo5"));
		Play(Photo9);
		Assert.Equal(1, Pref("photoGetNo5"));
		Assert.True(Active("goIconPhoto"));
	}

	[Fact]
	public void Room9CoinCloseUpBacksOutToTheRoom()
	{
		Launch("clearStage", 8);
		// The first zoom-out from the coin close-up returns to the drawer with the coin still in
		// it. The second returns to view 7.
		Play(Enter + First + "tap goSecondfloor footerViewChangeClick 7\ntap goDrawerTouch zoomStartClick 7 Drawer\ntap goCoinInDrawer zoomDoubleStartClick 7 Coin\ntap goFooterZmOutBtn");
		Assert.True(Active("goZmDrawer") && Active("goCoinInDrawer"));
		Play("tap goFooterZmOutBtn");
		Assert.False(Active("goZmDrawer") || Active("goPanelZoom"));
		Assert.True(Active("goPanelView7") && Active("goFirstFloor"));
	}

	[Fact]
	public void Room10SkullLightIsWrittenWhenTheFullSkullIsLeft()
	{
		Launch("clearStage", 9);
		// The code 3-5-9-6 with no SkullLight yet keeps the fridge shut.
		Play(Enter + Items10 + First + "tap goFooterBtnRight\ntap goFooterBtnRight\n" + Dial10 + "tap d4");
		Assert.False(Active("goZmRefrigeraror"));
		// The light before the head is opened stays on the bar.
		Play("tap goFooterZmOutBtn\ntap goFooterBtnLeft\ntap goFooterBtnLeft\n" + Light10 + "tap goSkullTouch zoomStartClick 7 Skull\ntap goIconLight\ntap socket skullLightSet");
		Assert.True(Active("goIconLight"));
		// Once the Hera opens the head, the light and the right eye are used up.
		Play("tap goIconHera\ntap goZmSkullHead skullHeadTouch\ntap goIconLight\ntap socket\ntap goIconEyeRight\ntap eyes skullEyeSet");
		Assert.False(Active("goZmSkullHead") || Active("goIconLight") || Active("goIconEyeRight"));
		// Leaving with one eye still missing writes nothing. SkullLight is still 0 once the left
		// eye is in, and turns 1 only when the close-up is left.
		Play("tap goFooterZmOutBtn");
		Assert.Equal(0, Pref("SkullLight"));
		Play("tap goSkullTouch\ntap goIconEyeLeft\ntap eyes");
		Assert.Equal(0, Pref("SkullLight"));
		Play("tap goFooterZmOutBtn");
		Assert.Equal(1, Pref("SkullLight"));
		// The dials keep 3-5-9-6 from before. Turning dial 4 up makes 7 and turning it down makes
		// 6 again, re-entering the code now that SkullLight is 1.
		Play("tap goFirstFloor footerViewChangeClick 2\ntap goFooterBtnRight\ntap goFooterBtnRight\ntap Refrigerator\ntap d4u inputLockPanel 4 up\ntap d4");
		Assert.True(Active("goZmRefrigeraror") && Active("goHeartInRefrigerator") && Active("goStage10_fukidashi7"));
		// The heart tapped with no Aube selected stays.
		Play("tap goHeartInRefrigerator heartTouch\nwait 3");
		Assert.True(Active("goHeartInRefrigerator"));
	}

	[Fact]
	public void Room10HeartBeatsCleanWhenTheFridgeIsTheFirstCloseUpAndWhenItIsReopened()
	{
		Launch("clearStage", 9, "SkullLight", 1);
		// One beat: up to y 20 and back down to 14.67 every 55 frames.
		void OneCleanBeat()
		{
			// Samples 55 frames of about 1/60 s each. lowest starts high and highest starts low,
			// so the first sample sets both.
			float lowest = 100, highest = 0;
			for (int frame = 0; frame < 55; frame++) {
				Play("wait 0.0167");
				lowest = Math.Min(lowest, Obj("goHeartInRefrigerator").transform.localPosition.y);
				highest = Math.Max(highest, Obj("goHeartInRefrigerator").transform.localPosition.y);
			}
			Assert.Equal(14.67, lowest, 2);
			Assert.Equal(20, highest, 2);
		}
		// The fridge is the first close-up of this run. One beat is sampled 1 s after it opens.
		Play(Enter + First + "tap goFooterBtnRight\ntap goFooterBtnRight\n" + Dial10 + "tap d4\nwait 1");
		OneCleanBeat();
		// Hiding the heart mid-beat ends that beat.
		Play("wait 0.3\ntap goFooterZmOutBtn\ntap Refrigerator\nwait 1");
		OneCleanBeat();
	}

	[Fact]
	public void Room10GoodEndingReturnsToTheTitle()
	{
		Launch("clearStage", 9);
		// Right after Route10, the umbrella on the upper tooth plays no Parasol.
		Play(Route10 + "wait 3.5\ntap goIconUmbrella\ntap goToothUp toothTouch");
		Assert.DoesNotContain("audio Parasol", Printed);
		// Only after bubble 10's long comment, the background tap and 3.2 s does the tooth take
		// the umbrella.
		Play("tap goStage10_fukidashi10 longComment stage10_fukidashi11\ntap goBackGround touchBg\nwait 3.2\ntap goToothUp");
		Assert.Contains("audio Parasol", Printed);
		// HappyEnd plays between 2.9 s and 3.1 s later.
		Play("wait 2.9");
		Assert.DoesNotContain("audio HappyEnd", Printed);
		Play("wait 0.2");
		Assert.Contains("audio HappyEnd", Printed);
		// Room010 holds for 164 s and then gives way to TopScene within 1 s more, with no BadEnd
		// or ClearScene. clearStage stays 9 and challengeStageNum reads 10.
		Play("wait 164");
		Assert.Equal("Room010", Scene);
		Play("wait 1");
		Assert.Equal("TopScene", Scene);
		Assert.DoesNotContain("audio BadEnd", Printed);
		Assert.DoesNotContain("scene ClearScene", Printed);
		Assert.Equal(9, Pref("clearStage"));
		Assert.Equal(10, GameinfoScript.challengeStageNum);
	}

	[Fact]
	public void Room10BadEndingThenSkullLightOpensRoom9Fridge()
	{
		Launch("clearStage", 9);
		// With no further input after Route10, BadEnd plays between 31.9 s and 32.1 s.
		Play(Route10 + "wait 31.9");
		Assert.DoesNotContain("audio BadEnd", Printed);
		Play("wait 0.2");
		Assert.Contains("audio BadEnd", Printed);
		// TopScene follows between 53 s and 53.3 s later. clearStage stays 9 while SkullLight is
		// 1.
		Play("wait 53");
		Assert.Equal("Room010", Scene);
		Play("wait 0.3");
		Assert.Equal("TopScene", Scene);
		Assert.Equal(9, Pref("clearStage"));
		Assert.Equal(1, Pref("SkullLight"));
		// From the title, room select and room 9's open button reach room 9 without a relaunch,
		// and its fridge opens on the code.
		Play("tap goStart roomSelectMove\nsend OpenButton(Clone)#9 roomSelectAction\n" + Fridge9 + "tap d4");
		Assert.True(Active("goZmRefrigeraror"));
		// After playing room 9 through to its hole, the gallery hides loc5 and keeps loc4 active.
		Play(Photo9 + "tap goFooterBtnLeft\ntap goFooterBtnLeft\n" + Items9 + Event9 + Floor9 + Hole9 + "\ntap goGallery gallerySceneMove\nwait 0.1");
		Assert.Equal("galleryScene", Scene);
		Assert.False(Active("loc5"));
		Assert.True(Active("loc4"));
	}
}
