/*
 * Drives the game's screens through scripted launches and taps and checks the resulting scenes,
 * saved preferences, active objects, tweens and printed output. Each test starts with Launch,
 * which is given preference name and value pairs to preload. It then runs Play scripts of
 * newline-separated commands such as tap, send and wait. It asserts on what the screens left
 * behind.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ScreensTests : PlayerTest
{
	[Fact]
	public void TitleComesAfterTheOpeningWithThunderFlashes()
	{
		Launch();
		Assert.Contains("audio Openning", Printed);
		Assert.True(Active("goNoizAnime"));
		// After 19.9 s neither the title music nor any thunder has started; 5.2 s more (25.1 s in
		// all) must see the music begin.
		Play("wait 19.9");
		Assert.DoesNotContain("audio Bgm01", Printed);
		Assert.DoesNotContain("audio Thunder", Printed);
		Play("wait 5.2");
		Assert.Contains("audio Bgm01", Printed);
		Assert.False(Active("goNoizAnime"));
		Assert.False(Active("goReadSet"));
		Assert.True(Active("goBlackOverRay"));
		// The title arrives by a fading alpha tween and at least one motion tween on the same
		// object.
		Assert.True(Obj("goTitle").GetComponent<TweenAlpha>().enabled);
		Assert.NotEmpty(Obj("goTitle").GetComponents<iTween>());
		Play("wait 10");
		// Flashes come 1 to 4 s apart, each taking at most 0.9 s: at least two in 10 s.
		Assert.True(Regex.Matches(Printed, "audio Thunder").Count >= 2);
	}

	[Fact]
	public void ToTitleSkipsTheOpeningAndResetPrefsEmptiesTheSave()
	{
		// Four cleared stages and a saved photo are preloaded so that the reset can be seen to
		// zero both.
		Launch("clearStage", 4, "photoGetNo1", 1);
		Play("tap goSkip toTitle");
		Assert.Contains("audio Bgm01", Printed);
		Assert.True(Active("goBlackOverRay"));
		Play("tap goReset resetPrefs");
		Assert.Equal(0, Pref("clearStage"));
		Assert.Equal(0, Pref("photoGetNo1"));
	}

	[Fact]
	public void GameSceneMoveOpensTheFirstUnclearedRoomUpToTen()
	{
		// With three rooms cleared the first uncleared one is 4, which is shown both as the scene
		// and as the stage-number sprite.
		Launch("clearStage", 3);
		Play("tap goStartBtn gameSceneMove");
		Assert.Equal("Room004", Scene);
		Assert.Equal("stage_04", Sprite("goStageNoImg"));
		// Ten cleared gives Room010, not Room011, so the target stops at ten.
		Launch("clearStage", 10);
		Play("tap goStartBtn gameSceneMove");
		Assert.Equal("Room010", Scene);
	}

	[Fact]
	public void RoomSelectLaysOutTenIconsAndLocksThosePastTheNext()
	{
		Launch("clearStage", 2);
		Play("tap goRoomSelect roomSelectMove");
		GameObject[] icons = Engine.AllObjects().Where(o => o.name == "OpenButton(Clone)").ToArray();
		Assert.Equal(10, icons.Length);
		for (int k = 0; k < 10; k++) {
			// Icons fill two columns and step down 120 per row, for example k=0 at (95, 0), k=1 at
			// (345, 0) and k=9 at (345, -480).
			Assert.Equal(k % 2 == 0 ? 95 : 345, icons[k].transform.localPosition.x);
			Assert.Equal(-120 * (k / 2), icons[k].transform.localPosition.y);
			Assert.Equal("stage" + (k + 1).ToString("00"), icons[k].transform.FindChild("img").GetComponent<UISprite>().spriteName);
			// With two cleared, icons 1 to 3 carry their stage number, and every later icon
			// carries 0.
			Assert.Equal(k < 3 ? k + 1 : 0, icons[k].GetComponent<BtnRoomMoveController>().stageNum);
		}
		GameObject[] locks = Engine.AllObjects().Where(o => o.name == "ButtounLock(Clone)").ToArray();
		// Exactly the seven icons from stage 4 on get a lock placed at the same position.
		Assert.Equal(icons.Skip(3).Select(i => i.transform.localPosition), locks.Select(l => l.transform.localPosition));
		Play("send OpenButton(Clone)#3 roomSelectAction");
		Assert.Equal("Room003", Scene);
		Launch("clearStage", 2);
		// Asking for room 4 when only room 3 is open lands on TopScene instead of Room004.
		Play("tap goRoomSelect roomSelectMove\nsend RoomSelectScene gameSceneMove 4");
		Assert.Equal("TopScene", Scene);
	}

	[Fact]
	public void GalleryUncoversSavedPhotosAndShowsOneAtATime()
	{
		Launch("photoGetNo2", 1, "photoGetNo4", 2);
		Play("tap goGallery gallerySceneMove");
		Assert.Equal("galleryScene", Scene);
		// Only loc2 is hidden here; photoGetNo4 holds 2 rather than 1, and loc4 stays covered.
		Assert.Equal(new[] { true, false, true, true, true }, new[] { "loc1", "loc2", "loc3", "loc4", "loc5" }.Select(Active));
		Play("tap goPhotoBtn3 seePhoto 3");
		Assert.True(Active("goPhoto3"));
		Assert.True(Obj("goPhoto3").GetComponent<TweenScale>().enabled);
		// The half-second wait lets the scale tween run before closing; closing must both hide the
		// photo and rewind the tween to 0.
		Play("wait 0.5\ntap goPhotoClose clearPhoto");
		Assert.False(Active("goPhoto3"));
		Assert.Equal(0, Obj("goPhoto3").GetComponent<TweenScale>().tweenFactor);
	}

	[Fact]
	public void MenuButtonsMoveBetweenScreensAndCallOut()
	{
		Launch();
		Play("tap goHelpBtn closeHelp");
		Assert.False(Active("HelpPanel"));
		Play("tap goHelpBtn showHelp");
		Assert.True(Active("HelpPanel"));
		// One script taps all four outbound buttons, and each leaves its own printed line.
		Play("tap goLine callLine\ntap goTwitter callTwitter\ntap goMore moreAppMove\ntap goPromo callAppliPromotion");
		Assert.Contains("url http://links.example/line", Printed);
		Assert.Contains("url http://links.example/twitter", Printed);
		Assert.Contains("android jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController.show(null)", Printed);
		Assert.Contains("android com.amoad.amoadsdk.unity.WallPlugin.showWall(null)", Printed);
		Play("tap goHint hintMove");
		Assert.Equal("HintScene", Scene);
		Play("tap goHome homeMove");
		Assert.Equal("TopScene", Scene);
		// The next-stage button reads this static directly, so setting it to 6 sends the player to
		// Room006.
		GameinfoScript.challengeStageNum = 6;
		Play("tap goNext nextStageMove");
		Assert.Equal("Room006", Scene);
	}

	[Fact]
	public void AdIconShowsOnMenusAndHidesInRooms()
	{
		const string show = "android com.uran.imoblieiconplugin.IconController.enableAdIcon(null, 1, True)";
		const string hide = "android com.uran.imoblieiconplugin.IconController.enableAdIcon(null, 1, False)";
		Launch();
		Play("tap goRoomSelect roomSelectMove\ntap goHint hintMove\ntap goStartBtn gameSceneMove");
		// Only scene changes and ad-icon calls are kept, so their order can be compared: the icon
		// is enabled after each menu scene and disabled on entering a room.
		string[] lines = Printed.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("scene") || l.StartsWith("android com.uran")).ToArray();
		Assert.Equal(new[] { "scene TopScene", show, "scene RoomSelectScene", show, "scene HintScene", show, "scene Room001", hide }, lines);
	}
}
