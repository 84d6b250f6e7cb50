using UnityEngine;
using Xunit;

// The mobile build, started with --mobile and driven by taps.
public class MobileJobTests
{
	static GUITexture Texture(string name) => Play.Find(name).GetComponent<GUITexture>();

	// From the title to the first frame of the mobile menu.
	static void ToMenu()
	{
		Play.Start(true);
		while (Application.loadedLevel != 1) {
			Play.Run("frames 1");
		}
	}

	[Fact]
	public void TheTitleFadesAndHandsOverToTheMenu()
	{
		Play.Start(true, "frames 1");
		Assert.Equal(new Rect(-960f, -540f, 1920f * 1.001f, 1080f * 1.01f), Texture("Background").pixelInset);
		float alpha = 0f;
		string output = "";
		while (!output.Contains("scene 2")) {
			alpha = System.Math.Max(alpha, Texture("Title").color.a);
			output = Play.Run("frames 1");
		}
		Assert.True(alpha >= 1f);
		Assert.Equal(2, PlayerPrefs.GetInt("LoadScene"));
		Assert.Contains("scene 1 Menu", Play.Run("frames 1"));
	}

	[Fact]
	public void TheMobileMenuChoosesALevel()
	{
		ToMenu();
		Play.Run("frames 70");
		Assert.Equal(0.7f, Play.Find("ButtonStart").transform.position.x, 2);
		Play.Run("tap MobileTitle", "frames 3");
		Assert.True(Play.Find("MobileTitle").transform.position.x > 0.55f);
		Play.Run("tap ButtonStart", "frames 70");
		Assert.Equal(0.4f, Texture("DarkNess").color.a);
		Assert.Equal(0.05f, Play.Find("Tutorial").transform.position.x, 2);
		Assert.Equal(0.03f, Play.Find("Cancel").transform.position.x, 2);
		Play.Run("tap ButtonExit");
		Assert.False(Engine.quit);
		Play.Run("tap Cancel", "frames 40");
		Assert.Equal(-0.4f, Play.Find("LastJump").transform.position.x);
		Assert.Equal(-0.4f, Play.Find("Cancel").transform.position.x);
		Assert.Equal(0f, Texture("DarkNess").color.a);
		Play.Run("tap ButtonCreatedBy", "frames 25");
		Assert.True(Play.Find("BarCreatedBy").transform.position.y <= 0.6f);
		Play.Run("tap BarCreatedBy", "frames 25");
		Assert.Equal(1.2f, Play.Find("BarCreatedBy").transform.position.y);
		Play.Run("tap ButtonStart", "frames 70", "tap TikiTak");
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
		Assert.Equal(1, PlayerPrefs.GetInt("LoadScene"));
		Assert.Equal(2, Application.loadedLevel);
		ToMenu();
		Play.Run("frames 70", "tap ButtonExit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void TheMobileGameButtons()
	{
		ToMenu();
		Play.Run("frames 70", "tap ButtonStart", "frames 70", "tap Tutorial", "frames 200");
		Play.Run("tap ButtonPause", "frames 40");
		Assert.True(Play.Find("PauseBarPanel").transform.localPosition.y <= 0f);
		float x = Play.Ball.position.x;
		Play.Run("tap ButtonResume", "frames 2");
		Assert.True(Play.Ball.position.x > x);
		Play.Run("tap SoundButton");
		Assert.Equal(2, PlayerPrefs.GetInt("Sound"));
		Assert.Equal("SoundOff", Texture("SoundButton").texture.name);
		Assert.True(AudioListener.pause);
		Play.Run("tap SoundButton");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal("SoundOn", Texture("SoundButton").texture.name);
		Assert.False(AudioListener.pause);
		Play.Run("tap ButtonMenu");
		Assert.Equal(2, PlayerPrefs.GetInt("LoadScene"));
		Assert.Contains("scene 1 Menu", Play.Run("frames 1"));
	}
}
