/*
 * Plays rooms 7 and 8: the heroine's talks, the fear scene, the blind's eye and the fridge code in
 * room 7, and the BlackG, the safe, and the cockroach and lung animations in room 8. Fear7 and
 * Blind7 bring room 7 to the blind's eye, and Enter8 and Key8 bring room 8 from the Aube to view 7
 * after the BlackG step. IconSprite and Collider read an icon's sprite and whether a box collider
 * is on, state that the active check alone does not show. The animation tests step time with waits
 * and compare positions and scales to one or two decimals.
 */
using UnityEngine;
using Xunit;

public class Rooms78Tests : PlayerTest
{
	// Room 7 up to the fear scene: talk 1, the Aube from the basement cabinet, talks 2 to 4, view 6.
	const string Fear7 = "tap goStartBtn gameSceneMove\ntap goFooterBtnRight footerViewChangeClick 2\ntap goFooterBtnRight\n"
		+ "tap goCharaLarge comment 1 Heroine\ntap goFooterBtnLeft\ntap goUnderGroundfloor footerViewChangeClick 8\n"
		+ "tap goCabinet zoomStartClick 1 Cabinet\ntap goAube zoomDoubleStartClick 1 Aube\ntap goZmAube itemGet Aube\n"
		+ "tap goFooterZmOutBtn\ntap goFiestRoomOnUnder footerViewChangeClick 2\ntap goFooterBtnRight\ntap goCharaLarge\n"
		+ "tap goFooterBtnRight\ntap goFooterBtnLeft\ntap goCharaLarge\ntap goFooterBtnRight\ntap goFooterBtnRight\n"
		+ "tap goFooterBtnRight\ntap goCharaLarge\ntap goFooterBtnLeft\ntap goFooterBtnRight\nwait 3\n";
	const string Blind7 = "tap goBlindTouch zoomStartClick 1 Blind\ntap goZmBlind preEyeTouch\n";
	// Room 8: the Aube in view 1, then view 4.
	const string Enter8 = "tap goStartBtn gameSceneMove\ntap goAubeTouch zoomStartClick 1 Aube\ntap goZmAube itemGet Aube\n"
		+ "tap goFooterBtnRight\ntap goFooterBtnRight\ntap goFooterBtnRight\n";
	/// <summary>
	/// Starts in view 4. It picks up the BlackG, taps its icon twice, then taps the close-up, which
	/// changes the icon to itemicon_goki2. Two left arrows then go to view 2 and on to view 7.
	/// </summary>
	const string Key8 = "tap goBlackG zoomStartClick 1 BlackG\ntap goZmBlackG itemGet BlackG\ntap goIconBlackG\ntap goIconBlackG\n"
		+ "tap goZmBlackG\ntap goFooterZmOutBtn\ntap goFooterBtnLeft\ntap goFooterBtnLeft\ntap goSecondfloor footerViewChangeClick 7\n";

	/// <summary>
	/// Sprite name of the Img child under an item icon, used to see an Aube or BlackG change form.
	/// </summary>
	static string IconSprite(string icon) => Obj(icon).transform.FindChild("Img").gameObject.GetComponent<UISprite>().spriteName;

	/// <summary>
	/// Whether the object's box collider is enabled, which decides whether it can be tapped while
	/// it is shown.
	/// </summary>
	static bool Collider(string name) => Obj(name).GetComponent<BoxCollider>().enabled;

	[Fact]
	public void Room7Escapes()
	{
		Launch("clearStage", 6);
		// The Aube goes on the blind's eye, then one right arrow leads to the hole. The exit tap
		// stays in Room007 until hole 7 is used.
		Play(Fear7 + Blind7 + "tap goIconAube0\ntap goZmBlindEye eyeTouch\nwait 3\ntap goFooterZmOutBtn\ntap goFooterBtnRight\n"
			+ "tap goIconAube0\ntap exit clearClick");
		Assert.Equal("Room007", Scene);
		Play("tap goTouch07 comment 7 Hole\nwait 3\ntap exit clearClick");
		Assert.Equal("ClearScene", Scene);
		Assert.Equal(7, Pref("clearStage"));
		Assert.Equal(8, GameinfoScript.challengeStageNum);
	}

	[Fact]
	public void Room7FourTalksThenTheFearSceneShowsTheBlind()
	{
		Launch("clearStage", 6);
		Play("tap goStartBtn gameSceneMove");
		// Talk 1 in view 3 gives bubble 3. Leaving and returning for talk 2 shows bubble 3 again,
		// and talk 3 shows bubble 4.
		Play("tap goFooterBtnRight footerViewChangeClick 2\ntap goFooterBtnRight\ntap goCharaLarge comment 1 Heroine");
		Assert.True(Active("goStage7_fukidashi3"));
		Play("tap goFooterBtnLeft\ntap goFooterBtnRight\ntap goCharaLarge");
		Assert.True(Active("goStage7_fukidashi3"));
		Play("tap goFooterBtnRight\ntap goFooterBtnLeft\ntap goCharaLarge");
		Assert.True(Active("goStage7_fukidashi4"));
		// After talk 3 she is gone from view 3.
		Play("tap goFooterBtnRight\ntap goFooterBtnLeft");
		Assert.False(Active("goCharaLarge")); // she has left view 3
		// Three right arrows go from view 3 to view 6. No scream plays before talk 4.
		Play("tap goFooterBtnRight\ntap goFooterBtnRight\ntap goFooterBtnRight");
		Assert.True(Active("goCharaLarge")); // found in view 6, no fear before talk 4
		Assert.DoesNotContain("audio Himei", Printed);
		Play("tap goCharaLarge");
		Assert.True(Active("goStage7_fukidashi5"));
		// After talk 4, leaving view 6 and coming back starts the fear scene. Himei prints and
		// bubble 6 shows, and the right arrow, blind and toilet collider stay off until the 3 s
		// wait is over.
		Play("tap goFooterBtnLeft\ntap goFooterBtnRight");
		Assert.Contains("audio Himei", Printed);
		Assert.True(Active("goStage7_fukidashi6"));
		Assert.False(Active("goFooterBtnRight"));
		Assert.False(Active("goBlindTouch"));
		Assert.False(Collider("goToiletTouch"));
		Play("wait 3");
		Assert.True(Active("goFaceLarge3"));
		Assert.True(Active("goFooterBtnRight"));
		Assert.True(Active("goBlindTouch"));
		Assert.True(Collider("goToiletTouch"));
	}

	[Fact]
	public void Room7AubeOpensHole7OnlyOnceItIsSetOnTheEye()
	{
		Launch("clearStage", 6);
		// With no Aube selected, the eye tap leaves the eye and shows no bubble 7.
		Play(Fear7 + Blind7 + "tap goZmBlindEye eyeTouch\nwait 3");
		Assert.True(Active("goZmBlindEye")); // no Aube selected: nothing
		Assert.False(Active("goStage7_fukidashi7"));
		// The hole before the eye is set gives bubble 4 and no AubeSet.
		Play("tap goFooterZmOutBtn\ntap goFooterBtnRight\ntap goIconAube0\ntap goTouch07 comment 7 Hole\nwait 3");
		Assert.True(Active("goStage1_fukidashi4")); // the wrong-place bubble
		Assert.DoesNotContain("audio AubeSet", Printed);
		Play("tap goFooterBtnLeft\nwait 3\n" + Blind7 + "tap goZmBlindEye eyeTouch");
		// During the eye step the zoom-out button is hidden. After 3 s the eye is gone, bubble 7
		// shows and the icon is itemicon_aube7.
		Assert.False(Active("goFooterZmOutBtn"));
		Play("wait 3");
		Assert.False(Active("goZmBlindEye"));
		Assert.True(Active("goStage7_fukidashi7"));
		Assert.Equal("itemicon_aube7", IconSprite("goIconAube0"));
		// Once set, the Aube at hole 1 still gives bubble 4 and no AubeSet.
		Play("tap goFooterZmOutBtn\ntap goFooterBtnRight\ntap goIconAube0\ntap goTouch01 comment 1 Hole\nwait 3");
		Assert.True(Active("goStage1_fukidashi4"));
		Assert.DoesNotContain("audio AubeSet", Printed);
	}

	[Fact]
	public void Room7FridgeOpensOn3911WithSkullLightAndItsPhotoIsKept()
	{
		Launch("clearStage", 6, "SkullLight", 1);
		// Dial 4 up twice gives 2, dial 1 up three times gives 3, dial 2 down once gives 9 and
		// dial 3 up once gives 1, making 3-9-1-2. One turn down on dial 4 then makes 3-9-1-1.
		Play("tap goStartBtn gameSceneMove\ntap goFooterBtnLeft footerViewChangeClick 4\n"
			+ "tap goFridge zoomStartClick 1 RefrigeratorNumber_s7\ntap goDial4 inputLockPanel 4 up\ntap goDial4\n"
			+ "tap goDial1 inputLockPanel 1 up\ntap goDial1\ntap goDial1\ntap goDial2 inputLockPanel 2 down\ntap goDial3 inputLockPanel 3 up");
		Assert.False(Active("goZmRefrigeraror")); // 3-9-1-2
		Play("tap goDial4 inputLockPanel 4 down");
		Assert.True(Active("goZmRefrigeraror"));
		Assert.Equal(0, Pref("photoGetNo4"));
		Play("tap goPhotoIni zoomDoubleStartClick 1 Photo\ntap goZmPhoto itemGet Photo");
		Assert.Equal(1, Pref("photoGetNo4"));
		// Picking up the photo writes photoGetNo4 1 and removes it from the fridge.
		Assert.False(Active("goPhotoIni"));
	}

	[Fact]
	public void Room8Escapes()
	{
		Launch("clearStage", 7);
		// The book is read first, then the key opens the safe and the Aube goes on the lungs. From
		// there it is back to view 2 and left to hole 8 in view 1.
		Play(Enter8 + Key8 + "tap goBook touchBook\nwait 2.5\ntap goIconBlackG\ntap goSafe zoomStartClick 1 safe\n"
			+ "tap goIconAube0\ntap goLungsInSafe LungsTouch\nwait 3\ntap goFooterZmOutBtn\n"
			+ "tap goFirstFloor footerViewChangeClick 2\ntap goFooterBtnLeft\ntap goIconAube0\ntap exit clearClick");
		Assert.Equal("Room008", Scene);
		Play("tap goTouch08 comment 8 Hole\nwait 3\ntap exit clearClick");
		Assert.Equal("ClearScene", Scene);
		Assert.Equal(8, Pref("clearStage"));
		Assert.Equal(9, GameinfoScript.challengeStageNum);
	}

	[Fact]
	public void Room8BlackGIsPickedUpAndTurnedIntoTheKeyOnce()
	{
		Launch("clearStage", 7);
		// The pickup hides the room's BlackG and shows its icon, but Goki02 does not play yet.
		Play(Enter8 + "tap goBlackG zoomStartClick 1 BlackG\ntap goZmBlackG itemGet BlackG");
		Assert.True(Active("goIconBlackG"));
		Assert.False(Active("goBlackG"));
		Assert.DoesNotContain("audio Goki02", Printed);
		// Tapping the icon twice and then the close-up plays Goki02, changes the sprite to
		// itemicon_goki2 and shows bubble 5.
		Play("tap goIconBlackG\ntap goIconBlackG\ntap goZmBlackG");
		Assert.Contains("audio Goki02", Printed);
		Assert.Equal("itemicon_goki2", IconSprite("goIconBlackG"));
		Assert.True(Active("goStage8_fukidashi5"));
		// Repeating the steps finds the close-up's collider off, so the change happens once.
		Play("tap goFooterZmOutBtn\ntap goIconBlackG\ntap goIconBlackG");
		Assert.False(Collider("goZmBlackG"));
	}

	[Fact]
	public void Room8SafeOpensWithTheKeyAfterTheBookAndTheAubeTakesTheLungs()
	{
		Launch("clearStage", 7);
		// With the key selected but the book not read, the safe's close-up stays hidden and the
		// key remains.
		Play(Enter8 + Key8 + "tap goIconBlackG\ntap goSafe zoomStartClick 1 safe");
		Assert.False(Active("goZmSafe")); // book not read
		Assert.True(Active("goIconBlackG"));
		// During the book, the link to the first floor is hidden at 1 s. By 2.5 s the book is gone
		// and bubble 6 shows.
		Play("tap goBook touchBook\nwait 1");
		Assert.False(Active("goFirstFloor"));
		Play("wait 1.5");
		Assert.False(Active("goBook"));
		Assert.True(Active("goStage8_fukidashi6"));
		// After the book, the safe tap with the key still selected opens the safe and uses up the
		// key.
		Play("tap goSafe");
		Assert.True(Active("goZmSafe"));
		Assert.False(Active("goIconBlackG")); // the key is spent
		Play("tap goLungsInSafe LungsTouch\nwait 3");
		Assert.True(Active("goLungsInSafe")); // no Aube selected: nothing
		// With the Aube selected, the lungs go and the icon turns into itemicon_aube8.
		Play("tap goIconAube0\ntap goLungsInSafe\nwait 3");
		Assert.False(Active("goLungsInSafe"));
		Assert.True(Active("goStage8_fukidashi8"));
		Assert.Equal("itemicon_aube8", IconSprite("goIconAube0"));
	}

	[Fact]
	public void Room8CockroachPassRestartsCleanWhenView4IsEnteredAgain()
	{
		Launch("clearStage", 7);
		// Leaving view 4 one second into the pass and coming back starts one pass from there.
		Play(Enter8 + "wait 1\ntap goFooterBtnLeft\ntap goFooterBtnRight\nwait 3.45");
		// 3.45 s after re-entering, the BlackG sits near x 297 and y 165.66, each to one decimal.
		// 2.3 s later it is back at (0, 66, 0).
		Assert.Equal(297, Obj("goBlackG").transform.localPosition.x, 1);
		Assert.Equal(165.66, Obj("goBlackG").transform.localPosition.y, 1);
		Play("wait 2.3");
		Assert.Equal(new Vector3(0, 66, 0), Obj("goBlackG").transform.localPosition); // back at p0
	}

	[Fact]
	public void Room8LungsBreatheFromRestWhenTheSafeOpensAndOnceAgainWhenItIsReopened()
	{
		Launch("clearStage", 7);
		// Three seconds in the room first: the safe's close-up is hidden until it opens, so no breath has begun.
		Play(Enter8.Replace("gameSceneMove\n", "gameSceneMove\nwait 3\n") + Key8
			+ "tap goBook touchBook\nwait 2.5\ntap goIconBlackG\ntap goSafe zoomStartClick 1 safe");
		// At the moment the safe opens the lung's y scale is 1, to two decimals, and 3 s later it
		// is 1.1.
		Assert.Equal(1, Obj("goZmLung").transform.localScale.y, 2);
		Play("wait 3");
		Assert.Equal(1.1, Obj("goZmLung").transform.localScale.y, 2);
		// Reopening gives the same curve: 1.1 after 3 s and back to 1 after 3 s more.
		Play("wait 1\ntap goFooterZmOutBtn\ntap goSafe\nwait 3");
		Assert.Equal(1.1, Obj("goZmLung").transform.localScale.y, 2);
		Play("wait 3");
		Assert.Equal(1, Obj("goZmLung").transform.localScale.y, 2);
	}
}
