using UnityEngine;
using Xunit;

// The rules that the jobs rest on, where a fault would hide.
public class RuleTests
{
	static bool OkEnabled => Play.Find("ButtonOK").GetComponent<UIButton>().enabled;

	[Fact]
	public void BallsSevenToTwelveOpenAtTenAttemptsAndBallZeroIsAlwaysOpen()
	{
		Play.Start(false, "frames 501", "click BallRight");
		Assert.False(OkEnabled);
		// Two clicks left from the locked ball reach "Chose Ball", which is open with no saved
		// attempts.
		Play.Run("click BallLeft", "click BallLeft");
		Assert.True(OkEnabled);
		Assert.Equal("Chose Ball", Play.Text("ChoseBallLabel"));
		// With these saved bests, ball 10 stays locked and ball 12 opens.
		PlayerPrefs.SetInt("bestAttemptTikiTak", 11);
		PlayerPrefs.SetInt("bestAttemptLastJump", 10);
		for (int i = 0; i < 10; i++) {
			Play.Run("click BallRight");
		}
		Assert.Equal("Ball #10", Play.Text("ChoseBallLabel"));
		Assert.False(OkEnabled);
		Play.Run("click BallRight", "click BallRight", "click BallRight");
		Assert.Equal("Ball #12", Play.Text("ChoseBallLabel"));
		Assert.True(OkEnabled);
		Play.Run("click ButtonOK");
		Assert.Equal(12, PlayerPrefs.GetInt("BallNumber"));
	}

	[Fact]
	public void BestAttemptsAreSavedOnlyWhenFewer()
	{
		Play.Start(false, "frames 1");
		// A current count above the best must leave the best unchanged, yet the count is still
		// reset.
		PlayerPrefs.SetInt("currentAttemptGoingUp", 4);
		PlayerPrefs.SetInt("bestAttemptGoingUp", 3);
		Play.Run("frames 500", "click LevelRight", "click LevelRight", "click Go", "frames 102", "hit Finish 15");
		Assert.Equal(3, PlayerPrefs.GetInt("bestAttemptGoingUp"));
		Assert.Equal(0, PlayerPrefs.GetInt("currentAttemptGoingUp"));
	}

	[Fact]
	public void RestoreAfterTheLastLevelGoesToTheMenu()
	{
		Play.ToGame(6);
		Play.Run("frames 1", "hit Finish 15", "click _ButtonRestore");
		// The last level does not advance: Level stays 6 and the next frame loads the menu.
		Assert.Equal(2, PlayerPrefs.GetInt("LoadScene"));
		Assert.Equal(6, PlayerPrefs.GetInt("Level"));
		Assert.Contains("scene 1 Menu", Play.Run("frames 1"));
	}
}
