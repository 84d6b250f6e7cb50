using UnityEngine;
using Xunit;

// One test for each thing the game does, through the example's scenes and the commands a user types.
public class JobTests
{
	[Fact]
	public void OpeningPlaysTheIntroAndLoadsTheMenu()
	{
		Play.Start(false, "frames 1");
		Assert.Equal(1000, PlayerPrefs.GetInt("bestAttemptLastJump"));
		Assert.Equal(1, PlayerPrefs.GetInt("loadOnce"));
		int frame = 1;
		for (; Play.Find("IntroBall(Clone)") == null; frame++) {
			Play.Run("frames 1");
		}
		Assert.Equal(4f, Play.Find("Light").GetComponent<Light>().intensity);
		Assert.NotNull(Play.Find("IntroBallTwo(Clone)"));
		Transform ball = Play.Find("IntroBall(Clone)").transform;
		bool landed = false, bounced = false;
		for (int i = 0; i < 150; i++) {
			Play.Run("frames 1");
			landed |= ball.position.y == 0f;
			bounced |= landed && ball.position.y > 0f;
		}
		Assert.True(bounced);
		Assert.True(ball.position.x > -1.5f);
		Assert.NotEqual(new Quaternion(0f, 0f, 0f, 1f), ball.rotation);
		Assert.True(Play.Find("LoadScreenBackground").renderer.material.color.a > 0f);
		Play.Run("key Space");
		Assert.True(Screen.fullScreen);
		Assert.Equal(1920, Screen.width);
		string output = Play.Run("frames " + (499 - frame - 151));
		Assert.DoesNotContain("scene 1", output);
		Assert.Contains("scene 1 Menu", Play.Run("frames 1"));
	}

	[Fact]
	public void ChooseALevelShowsItsBestAndGoesToTheGame()
	{
		Play.Start(false, "frames 501");
		PlayerPrefs.SetInt("progressBestGoingUp", 40);
		PlayerPrefs.SetInt("bestAttemptGoingUp", 12);
		Play.Run("click Start", "frames 120");
		Assert.True(Play.Find("ChoseLevelPanel").transform.localPosition.y <= 76.8f);
		Play.Run("click LevelRight", "click LevelRight");
		Assert.Equal("Going Up", Play.Text("ChoseLevelTitle"));
		Assert.Equal("12", Play.Text("textBestAttempt"));
		Assert.Equal(0.4f, Play.Find("LevelProgress").GetComponent<UISlider>().sliderValue);
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Play.Run("click LevelLeft", "click LevelLeft", "click LevelLeft");
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Assert.Equal("Tutorial", Play.Text("ChoseLevelTitle"));
		for (int i = 0; i < 7; i++) {
			Play.Run("click LevelRight");
		}
		Assert.Equal(6, PlayerPrefs.GetInt("Level"));
		Assert.Equal("Last Jump", Play.Text("ChoseLevelTitle"));
		Play.Run("click Ball", "frames 120");
		Assert.Equal(1152f, Play.Find("ChoseLevelPanel").transform.localPosition.y);
		Play.Run("click Start", "frames 120", "click LevelCancel", "frames 120");
		Assert.Equal(1152f, Play.Find("ChoseLevelPanel").transform.localPosition.y);
		Assert.Contains("scene 2 LoadScreenAd", Play.Run("click Go"));
		Assert.Equal(1, PlayerPrefs.GetInt("LoadScene"));
	}

	[Fact]
	public void ChooseABallSavesAnOpenBallOnly()
	{
		Play.Start(false, "frames 501", "click Ball", "frames 120");
		Assert.True(Play.Find("ChoseBallPanel").transform.localPosition.y <= 76.8f);
		Assert.Equal("Chose Ball", Play.Text("ChoseBallLabel"));
		Play.Run("click BallRight");
		Assert.Equal("Ball #1", Play.Text("ChoseBallLabel"));
		Assert.Equal("Complete TUTORIAL level", Play.Text("Task"));
		Assert.NotNull(Play.Find("Model0"));
		Assert.Null(Play.Find("Model12"));
		Assert.False(Play.Find("ButtonOK").GetComponent<UIButton>().enabled);
		Assert.Equal(0.1f, Play.Find("ButtonOKBackground").GetComponent<UIWidget>().color.r);
		PlayerPrefs.SetInt("BallNumber", 5);
		Play.Run("click ButtonOK");
		Assert.Equal(0, PlayerPrefs.GetInt("BallNumber"));
		PlayerPrefs.SetInt("Progress", 100);
		Play.Run("click BallLeft", "click BallRight");
		Assert.True(Play.Find("ButtonOK").GetComponent<UIButton>().enabled);
		Play.Run("click ButtonOK", "frames 120");
		Assert.Equal(1, PlayerPrefs.GetInt("BallNumber"));
		Assert.Equal(1152f, Play.Find("ChoseBallPanel").transform.localPosition.y);
	}

	[Fact]
	public void MenuButtonsAndFullScreen()
	{
		Play.Start(false, "frames 500");
		PlayerPrefs.SetInt("Sound", 2);
		Play.Run("frames 6");
		Assert.True(AudioListener.pause);
		Assert.Equal(200f, Play.Find("Start").transform.localScale.x);
		Assert.True(Play.Find("RotateLeft").transform.rotation.z > 0f);
		Assert.True(Play.Find("RotateRight").transform.rotation.z < 0f);
		Play.Run("click ButtonLogo", "frames 50");
		Assert.True(Play.Find("ButtonLogo").transform.localPosition.x < 600f);
		Assert.Contains("ExternalEval window.open('http://developer-blog.example/", Play.Run("click ButtonLogo"));
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.BralaVo.SpaceBallRush", Play.Run("click Android"));
		Play.Run("key Space", "frames 1");
		Assert.Equal(new Vector3(1920f, 1080f, 1f), Play.Find("BackGroundFullScreen").transform.localScale);
		Assert.Equal(120f, Play.Find("Start").transform.localScale.y);
		Assert.Equal(120f, Play.Find("Start").GetComponent<BoxCollider>().size.y);
		Assert.Equal(475f, Play.Find("MenuTitle").transform.localScale.x);
		Assert.Equal(570f, Play.Find("ChoseBallBackground").transform.localScale.x);
		Assert.Equal(1620f, Play.Find("ChoseLevelPanel").transform.localPosition.y);
		Assert.Equal(-960f, Play.Find("MainButtonsPanel").transform.localPosition.x);
		Assert.Equal(1050f, Play.Find("ButtonLogo").transform.localPosition.x);
		Play.Start(false, "frames 502", "click Exit");
		Assert.True(Engine.quit);
		Play.Start(false, "frames 502", "key Escape");
		Assert.True(Engine.quit);
	}
}

public class GameJobTests
{
	[Fact]
	public void SceneTwoRoutesToTheGameOrTheMenu()
	{
		Play.Start(false, "frames 501");
		PlayerPrefs.SetInt("tutorialPoint", 1);
		Play.Run("click Go");
		Assert.Contains("scene 3 Game", Play.Run("frames 1"));
		Assert.Equal(0, PlayerPrefs.GetInt("tutorialPoint"));
		Play.Run("frames 5", "click _ButtonMenu");
		Assert.Equal(2, PlayerPrefs.GetInt("LoadScene"));
		Assert.EndsWith("scene 2 LoadScreenAd\nscene 1 Menu\n", Play.Run("frames 1").Replace("\r", ""));
	}

	[Fact]
	public void TheBallSpawnsWaitsRollsAndJumps()
	{
		Play.ToGame(2);
		Assert.NotNull(Play.Find("Level2(Clone)"));
		Assert.Null(Play.Find("Level1(Clone)"));
		Transform camera = GameObject.FindGameObjectWithTag("MainCamera").transform;
		Assert.Equal(-13f, camera.position.z);
		Assert.Equal(11.5f, Play.Find("Enemy1").transform.position.y);
		Transform ball = Play.Ball;
		Assert.Contains(ball.renderer.material.name, new[] { "Red", "Green", "Orange", "Blue" });
		Assert.Equal(1, PlayerPrefs.GetInt("currentAttemptFirstTry"));
		Assert.Contains("Attempt : 1", GUI.labels);
		Play.Run("frames 80");
		Assert.Equal(-75f, ball.position.x);
		Assert.Equal(0f, ball.position.y);
		Play.Run("frames 5");
		Assert.True(ball.position.x > -75f);
		Play.Run("mouse down", "frames 5", "mouse up");
		Assert.True(ball.position.y > 1f);
		Play.Run("frames 40");
		Assert.Equal(0f, ball.position.y);
		Assert.InRange(camera.position.x - ball.position.x, 2.7f, 3f);
		Play.Run("frames 60");
		Assert.Equal(0.5f, Play.Find("Enemy1").transform.position.y);
	}

	[Fact]
	public void LevelFiveTurnsTheCameraOverAndShowsTheChosenBall()
	{
		Play.Start(false, "frames 501");
		PlayerPrefs.SetInt("BallNumber", 4);
		Play.Run("click LevelRight", "click LevelRight", "click LevelRight", "click LevelRight", "click Go", "frames 102");
		Assert.Equal(13f, GameObject.FindGameObjectWithTag("MainCamera").transform.position.z);
		Assert.NotNull(Play.Find("BallModel4"));
		Assert.Null(Play.Find("BallModel0"));
	}

	[Fact]
	public void DyingShowsTheProgressAndBringsANewBall()
	{
		Play.ToGame(1);
		Play.Run("frames 150");
		float x = Play.Ball.position.x;
		Color colour = Play.Ball.renderer.material.color;
		Play.Run("hit Enemy1");
		Assert.Null(Play.Ball);
		Assert.Equal(colour, GameObject.FindGameObjectWithTag("Particle").particleSystem.startColor);
		int progress = (int)System.Math.Round((x + 75f) / (25f + 75f) * 100f);
		Assert.Equal(progress, PlayerPrefs.GetInt("Progress"));
		Play.Run("frames 20");
		Assert.True(Play.Find("DeathSound").audio.isPlaying);
		Assert.Equal("Progress: " + progress + " %", Play.Text("ProgressLabel"));
		Assert.True(Play.Find("ProgressPanel").transform.localPosition.y < 768f);
		Play.Run("frames 79");
		Assert.Null(Play.Ball);
		Play.Run("frames 1");
		Assert.NotNull(Play.Ball);
		Assert.Null(GameObject.FindGameObjectWithTag("Particle"));
		Assert.Equal(2, PlayerPrefs.GetInt("currentAttemptTutorial"));
		Play.Run("frames 90", "hit Enemy1", "frames 150");
		Assert.Equal(progress, PlayerPrefs.GetInt("Progress"));
		Assert.True(Play.Find("ProgressPanel").transform.localPosition.y > 768f);
	}

	[Fact]
	public void FinishingRaisesThePlatformAndRestoreLoadsTheNextLevel()
	{
		Play.ToGame(1);
		Play.Run("frames 100", "hit Finish 14");
		Assert.True(Play.Find("Platform").transform.position.y > 0f);
		Assert.Null(Play.Ball.parent);
		Play.Run("hit Finish", "frames 30");
		Assert.Equal(Play.Find("Platform").transform, Play.Ball.parent);
		Assert.True(Play.Ball.position.y > 1f);
		Assert.True(Play.Find("PauseBarPanel").transform.localPosition.y <= 0f);
		Assert.Equal(100, PlayerPrefs.GetInt("Progress"));
		Assert.Equal(1, PlayerPrefs.GetInt("bestAttempt"));
		Assert.Equal(0, PlayerPrefs.GetInt("currentAttemptTutorial"));
		Assert.Contains("scene 2 LoadScreenAd", Play.Run("click _ButtonRestore"));
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.Contains("scene 3 Game", Play.Run("frames 2"));
		Assert.NotNull(Play.Find("Level2(Clone)"));
	}

	[Fact]
	public void TheTutorialCheckpointMovesTheSpawn()
	{
		Play.ToGame(1);
		Play.Run("frames 100");
		Assert.False(Play.Find("Background").audio.isPlaying);
		Play.Run("hit CheckPoint");
		Assert.Equal(1, PlayerPrefs.GetInt("tutorialPoint"));
		Assert.True(Play.Find("Background").audio.isPlaying);
		Play.Run("hit Enemy1", "frames 100");
		Assert.Equal(new Vector3(-10f, 1.5f, 0f), Play.Ball.position);
		Play.Run("frames 2");
		Assert.True(Play.Ball.position.x > -10f);
	}

	[Fact]
	public void PauseRestoreRestartAndMenu()
	{
		Play.ToGame(1);
		Play.Run("frames 100", "key Escape", "frames 40");
		Assert.True(Play.Find("PauseBarPanel").transform.localPosition.y <= 0f);
		float x = Play.Ball.position.x;
		Play.Run("frames 10");
		Assert.Equal(x, Play.Ball.position.x);
		Play.Run("click _ButtonRestore", "frames 2");
		Assert.True(Play.Find("Background").audio.isPlaying);
		Assert.True(Play.Ball.position.x > x);
		Play.Run("click _ButtonPause", "frames 1");
		Assert.False(Play.Find("Background").audio.isPlaying);
		Play.Run("click _ButtonRestart");
		Assert.Null(Play.Ball);
		Play.Run("frames 100");
		Assert.NotNull(Play.Ball);
		Assert.Equal(-75f, Play.Ball.position.x);
		Play.Run("key Escape");
		Assert.Contains("scene 2 LoadScreenAd", Play.Run("key Escape"));
		Assert.Equal(2, PlayerPrefs.GetInt("LoadScene"));
		Assert.Contains("scene 1 Menu", Play.Run("frames 1"));
	}

	[Fact]
	public void FullScreenPlacesTheGameButtonsAgain()
	{
		Play.ToGame(1);
		Play.Run("key Space", "frames 1");
		Assert.Equal(1080f, Play.Find("ProgressPanel").transform.localPosition.y);
		Assert.Equal(1080f, Play.Find("PauseBarPanel").transform.localPosition.y);
		Assert.Equal(-855f, Play.Find("_ButtonPause").transform.localPosition.x);
		Assert.Equal(-1920f / 2.1f, Play.Find("SoundButton").GetComponent<GUITexture>().pixelInset.x);
	}
}
