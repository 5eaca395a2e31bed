/*
 * Checks the game's helper scripts outside of screen flow: the values the first room logs from its
 * JSON data, the tagged digit objects a number display creates, reuses and destroys, and the
 * placement helpers and screen-shape settings that depend on the resolution.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptsTests : PlayerTest
{
	[Fact]
	public void RoomOneLogsThePairsOfTheFirstTwoJsonEntries()
	{
		Launch();
		Play("tap goStartBtn gameSceneMove");
		string[] lines = Printed.Split('\n').Select(l => l.Trim()).ToArray();
		// The four values that follow the first "JsonData array" line are the pairs of the first
		// two entries.
		int first = Array.IndexOf(lines, "JsonData array");
		Assert.Equal(new[] { "10", "20", "30", "40" }, lines.Skip(first + 1).Take(4));
	}

	[Fact]
	public void DynamicNumberLaysDigitsRightToLeftReusesThemAndDestroysByTag()
	{
		Launch();
		Color red = new Color(1, 0, 0, 1);
		DynamicNumber number = new DynamicNumber(new Vector3(100, 50, 0), new Vector3(2, 3, 1), Vector3.zero, red, "Score");
		// 472 is laid out from the right: digit 2 at x=100, 7 at 80 and 4 at 60, each tagged,
		// coloured and scaled as given.
		number.dispDynamicNumber(472);
		GameObject[] digits = GameObject.FindGameObjectsWithTag("Score");
		Assert.Equal(new float[] { 100, 80, 60 }, digits.Select(d => d.transform.localPosition.x));
		Assert.Equal(new[] { "number2", "number7", "number4" }, digits.Select(d => d.renderer.material.name));
		Assert.All(digits, d => Assert.Equal(red, d.renderer.material.color));
		Assert.All(digits, d => Assert.Equal(new Vector3(2, 3, 1), d.transform.localScale));
		number.dispDynamicNumber(58);
		// Showing 58 keeps the first two digit objects and drops the third, and the kept objects
		// are relabelled 8 and 5.
		Assert.Equal(digits.Take(2), GameObject.FindGameObjectsWithTag("Score"));
		Assert.Equal(new[] { "number8", "number5" }, digits.Take(2).Select(d => d.renderer.material.name));
		number.dynamicNumberAllDestroy("Score");
		Assert.Empty(GameObject.FindGameObjectsWithTag("Score"));
		// After all tagged digits are destroyed, a new number still gets fresh objects.
		number.dispDynamicNumber(6);
		Assert.Equal(new[] { "number6" }, GameObject.FindGameObjectsWithTag("Score").Select(d => d.renderer.material.name));
	}

	[Fact]
	public void FourSFlagFollowsTheScreenAndObjectsArePlacedLocally()
	{
		Launch();
		// The default resolution sets the 4S flag; a 1080x2160 screen clears it once statics are
		// reset and the game relaunched.
		Assert.True(JudgeDeviceController.getFlag4s());
		GameObject target = Obj("goTitle");
		JudgeDeviceController.ObjectPositionSetting(target, new Vector3(1, 2, 3), new Vector3(0, 0, 90), new Vector3(2, 2, 1));
		Assert.Equal(new Vector3(1, 2, 3), target.transform.localPosition);
		Assert.Equal(Quaternion.Euler(new Vector3(0, 0, 90)), target.transform.localRotation);
		Assert.Equal(new Vector3(2, 2, 1), target.transform.localScale);
		target.AddComponent<DeviceObjectController>().ObjectPositionSetting(target, new Vector3(4, 5, 6), new Vector3(0, 90, 0), new Vector3(3, 3, 3));
		Assert.Equal(new Vector3(4, 5, 6), target.transform.localPosition);
		Assert.Equal(Quaternion.Euler(new Vector3(0, 90, 0)), target.transform.localRotation);
		Assert.Equal(new Vector3(3, 3, 3), target.transform.localScale);
		ResetStatics();
		Screen.SetResolution(1080, 2160, true);
		Launch();
		Assert.False(JudgeDeviceController.getFlag4s());
	}

	[Fact]
	public void ScalableRootFixesTheHeightToTheScreenShape()
	{
		Screen.SetResolution(1080, 2160, true);
		Launch();
		Play("wait 0.1");
		UIRoot root = Engine.SceneRoot.GetComponent<UIRoot>();
		// At 1080x2160 the root fixes its height at 1280, and the min and max bounds are left wide
		// open.
		Assert.Equal(UIRoot.Scaling.FixedSize, root.scalingStyle);
		Assert.Equal(1280, root.manualHeight);
		Assert.Equal(1, root.minimumHeight);
		Assert.Equal(int.MaxValue, root.maximumHeight);
		Screen.SetResolution(960, 960, true);
		Launch();
		Play("wait 0.1");
		// A square 960x960 screen yields a manual height of 960 instead.
		Assert.Equal(960, Engine.SceneRoot.GetComponent<UIRoot>().manualHeight);
	}
}
