using UnityEngine;
using Xunit;

// One test a job of ../shared/JOBS.md, through the example's scenes and the commands a user types.
public class JobTests
{
	[Fact]
	public void J1_OpeningPlaysTheIntroAndLoadsTheMenu()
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
	public void J2_ChooseALevelShowsItsBestAndGoesToTheGame()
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
	public void J3_ChooseABallSavesAnOpenBallOnly()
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
	public void J4_MenuButtonsAndFullScreen()
	{
		Play.Start(false, "frames 500");
		PlayerPrefs.SetInt("Sound", 2);
		Play.Run("frames 6");
		Assert.True(AudioListener.pause);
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
