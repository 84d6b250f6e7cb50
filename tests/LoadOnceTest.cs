using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LoadOnceTest
{
	[Fact]
	public void FirstLaunchSetsBestAttemptsAndLaterLaunchKeepsThem()
	{
		PlayerPrefs.values.Clear();
		Engine.buildScene = level => new GameObject("LoadOnce").AddComponent<LoadOnce>();
		Engine.Load(0);
		Engine.Frame();
		foreach (string key in new[] { "bestAttempt", "bestAttemptFirstTry", "bestAttemptGoingUp", "bestAttemptTikiTak", "bestAttemptUnderground", "bestAttemptLastJump" }) {
			Assert.Equal(1000, PlayerPrefs.GetInt(key));
		}
		Assert.Equal(1, PlayerPrefs.GetInt("loadOnce"));

		PlayerPrefs.SetInt("bestAttemptTikiTak", 7);
		Engine.Load(0);
		Engine.Frame();
		Assert.Equal(7, PlayerPrefs.GetInt("bestAttemptTikiTak"));
	}
}
