using UnityEngine;
using Xunit;

public class JobTests : GameTest
{
	[Fact]
	public void FirstMissionPaysItsRewardOnAHeadShot()
	{
		StartMission(1);
		Shoot("Enemy", "Head");
		Wait(4f);
		Assert.Equal(1, ScoreManager.Score);
		Assert.True(Shown("UI_MissionComplete"));
		Assert.Equal("10,000", Text("Reward Label"));
		Click("Home");
		Assert.Equal("10000", Text("TotalCoins"));
	}
}
