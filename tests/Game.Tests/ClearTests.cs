/*
 * Checks that, from Room003 with clearStage saved as 5, clearClick leads to ClearScene only once
 * the escape flag is set, keeping clearStage at 5 and moving challengeStageNum to 4.
 */
using UnityEngine;
using Xunit;

public class ClearTests : PlayerTest
{
	[Fact]
	public void ClearClickKeepsTheHighestStageAndMovesTheChallengeOn()
	{
		Launch("clearStage", 5);
		Play("tap goStart roomSelectMove\nsend OpenButton(Clone)#3 roomSelectAction\ntap exit clearClick");
		Assert.Equal("Room003", Scene);
		Engine.SceneRoot.SendMessage("setEscapeFlg", true);
		Play("tap exit clearClick");
		Assert.Equal("ClearScene", Scene);
		Assert.Equal(5, Pref("clearStage"));
		Assert.Equal(4, GameinfoScript.challengeStageNum);
	}
}
