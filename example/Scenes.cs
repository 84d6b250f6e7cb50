// The example's part of Unity: it lays out scenes 0-3 with the objects that the scripts look up.
// Art is a blank placeholder: a material with a colour, an empty texture.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The index is the scene number; Game.Start hands this array to Engine.sceneNames, which
	/// Application.LoadLevel(string) searches by name.
	/// </summary>
	public static readonly string[] names = { "LoadScreen", "Menu", "LoadScreenAd", "Game" };
	/// <summary>
	/// Set by Game.Start before the first scene builds; Build and Menu read it.
	/// </summary>
	public static bool mobile;

	public static void Build(int level)
	{
		// The guarded case must stay above plain case 0, which would otherwise catch level 0
		// first; indices outside 0-3 build nothing.
		switch (level) {
		case 0 when mobile:
			Make("LoadOnce", 0f, 0f, typeof(LoadOnce));
			// The title's colour starts with alpha 0, fully transparent.
			Make("Title", 0.5f, 0.5f, typeof(GUITexture), typeof(TitleMobileController)).GetComponent<GUITexture>().color = new Color(1f, 1f, 1f, 0f);
			Make("Background", 0.5f, 0.5f, typeof(GUITexture), typeof(BgController));
			break;
		case 0:
			LoadScreen();
			break;
		case 1:
			Menu();
			break;
		case 2:
			Make("LoadScreenAd", 0f, 0f, typeof(LoadScreenAdController));
			Make("Loading", 0f, 0f, typeof(RotateLoading));
			break;
		case 3:
			Game();
			break;
		}
	}

	/// <summary>
	/// Each object starts as a root at (x, y, 0); the GameObject constructor adds it to
	/// Engine.scene, so it joins the scene being built. Every type passed must derive from
	/// Component.
	/// </summary>
	static GameObject Make(string name, float x, float y, params Type[] components)
	{
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0f);
		foreach (Type t in components) {
			g.AddComponent(t);
		}
		return g;
	}

	/// <summary>
	/// The parent is set after the position, and the parent setter keeps the world position, so x
	/// and y are world coordinates, not offsets from the parent.
	/// </summary>
	static GameObject Child(GameObject parent, string name, float x, float y, params Type[] components)
	{
		GameObject g = Make(name, x, y, components);
		g.transform.parent = parent.transform;
		return g;
	}

	static Material Paint(string name, float r, float g, float b, float a) => new Material { name = name, color = new Color(r, g, b, a) };

	static void LoadScreen()
	{
		Make("LoadOnce", 0f, 0f, typeof(LoadOnce));
		Make("FullScreen", 0f, 0f, typeof(FullScreenOnLoad));
		Make("Loading", 0f, -3f, typeof(RotateLoading));
		LightController light = Make("Light", 0f, 10f, typeof(Light), typeof(LightController)).GetComponent<LightController>();
		light.playerLoadScreen = Engine.Prefab(Make("IntroBall", -2f, 6f, typeof(CharacterController), typeof(LoadScreenController)));
		light.playerLoadScreenTwo = Engine.Prefab(Make("IntroBallTwo", 2f, 8f, typeof(CharacterController), typeof(LoadScreenController)));
		Make("LoadScreenBackground", 0f, 0f, typeof(Renderer), typeof(LoadScreenBgController)).renderer.material = Paint("Black", 0f, 0f, 0f, 0f);
	}

	static void Menu()
	{
		Make("MenuCamera", 0f, 0f, typeof(MenuCameraController));
		Make("BackGroundFullScreen", 0f, 0f, typeof(FullScreenScript));
		Make("MenuTitle", 0f, 250f, typeof(TitleScale), typeof(MoveTitle)).tag = "Title";
		Make("RotateLeft", -400f, 250f, typeof(RotateLeft));
		Make("RotateRight", 400f, 250f, typeof(RotateRight));

		GameObject panel = Make("MainButtonsPanel", 0f, 0f);
		GameObject start = null;
		// y is lowered before each use, so Start, Ball, Exit and Android sit at y 0, -100, -200
		// and -300.
		float y = 100f;
		foreach (var (name, script) in new[] { ("Start", typeof(MenuButtonStart)), ("Ball", typeof(MainButtonBall)), ("Exit", typeof(MenuButtonExit)), ("Android", typeof(AvailableOnAndroid)) }) {
			GameObject button = Child(panel, name, 0f, y -= 100f, script, typeof(BoxCollider), typeof(MainButtonScale));
			button.tag = "MainButton";
			// MainButtonScale's box is the button itself.
			button.GetComponent<MainButtonScale>().box = button;
			// Only the first button, Start, is kept, because ?? assigns only while start is null.
			start = start ?? button;
		}
		// The panel's movement script and the logo both take the Start button as their buttonSize
		// reference.
		panel.AddComponent<MainButtonsMovement>().buttonSize = start;
		GameObject logo = Make("ButtonLogo", 0f, 300f, typeof(BoxCollider), typeof(LogoMevement));
		logo.GetComponent<BoxCollider>().size = new Vector3(300f, 100f, 1f);
		logo.GetComponent<LogoMevement>().buttonSize = start;

		GameObject levels = Make("ChoseLevelPanel", 0f, 0f, typeof(ChoseLevelPanelMovement));
		// Both panel backgrounds carry the PanelScale tag, so a search by that tag returns each of
		// them that is active.
		Child(levels, "ChoseLevelBackground", 0f, 0f, typeof(ChosePanelScale)).tag = "PanelScale";
		Child(levels, "textBestAttempt", 0f, -40f, typeof(UILabel));
		GameObject slider = Child(levels, "LevelProgress", 0f, -80f, typeof(UISlider));
		Child(levels, "ChoseLevelTitle", 0f, 40f, typeof(UILabel), typeof(ChoseLevelTextController)).GetComponent<ChoseLevelTextController>().progressBar = slider;
		Child(levels, "LevelLeft", -150f, 40f, typeof(ChoseLevelButtonLeft));
		Child(levels, "LevelRight", 150f, 40f, typeof(ChoseLevelButtonRight));
		Child(levels, "LevelCancel", -100f, -150f, typeof(ChoseLevelButtonCancel));
		Child(levels, "Go", 100f, -150f, typeof(MenuButtonGo));

		GameObject balls = Make("ChoseBallPanel", 0f, 0f, typeof(ChoseBallPanelMovement));
		Child(balls, "ChoseBallBackground", 0f, 0f, typeof(ChosePanelScale)).tag = "PanelScale";
		GameObject model = Child(balls, "BallModel", 0f, 0f, typeof(OpenBallModel));
		// Thirteen empty children at the parent's position, one for each model index from 0 to 12.
		var models = new GameObject[13];
		for (int i = 0; i < models.Length; i++) {
			models[i] = Child(model, "Model" + i, 0f, 0f);
		}
		model.GetComponent<OpenBallModel>().models = models;
		GameObject ok = Child(balls, "ButtonOK", 0f, -150f, typeof(UIButton), typeof(UIButtonScale), typeof(ChoseBallButtonGo));
		// The background is made under ok at world (0, -150), which is ok's own position, so its
		// local position is (0, 0).
		ok.GetComponent<ChoseBallButtonGo>().backGround = Child(ok, "ButtonOKBackground", 0f, -150f, typeof(UIWidget)).GetComponent<UIWidget>();
		Child(balls, "Task", 0f, -100f, typeof(UILabel));
		// The ball label's player is the BallModel object that holds the models.
		Child(balls, "ChoseBallLabel", 0f, 100f, typeof(UILabel), typeof(ChoseBallTextController)).GetComponent<ChoseBallTextController>().player = model;
		Child(balls, "BallLeft", -150f, 0f, typeof(ChoseBallButtonLeft));
		Child(balls, "BallRight", 150f, 0f, typeof(ChoseBallButtonRight));

		Make("FullScreen", 0f, 0f, typeof(FullScreenMenu));
		// The mobile objects are added on top of the desktop menu, not in place of it.
		if (mobile) {
			MobileMenu();
		}
	}

	/// <summary>
	/// Adds the GUITexture after the listed scripts and returns it so the caller can set
	/// pixelInset; x and y are screen fractions, since HitTest multiplies them by the screen size.
	/// </summary>
	static GUITexture Texture(string name, float x, float y, params Type[] components)
	{
		return Make(name, x, y, components).AddComponent<GUITexture>();
	}

	// The mobile build's GUITexture menu: the buttons slide in from the right, the level buttons and
	// Cancel from the left, the credits bar drops from the top; none overlaps another where it stops.
	static void MobileMenu()
	{
		// Covers the whole screen from (0, 0); the size is read when the scene builds, so it is
		// 1920x1080 on mobile.
		Texture("DarkNess", 0f, 0f, typeof(DarknesController)).pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		Make("MenuController", 0f, 0f, typeof(FullMenuController));
		Texture("ButtonStart", 1f, 0.55f, typeof(ButtonsMovement));
		Texture("ButtonCreatedBy", 1f, 0.4f, typeof(ButtonsCreatedBy));
		Texture("ButtonExit", 1f, 0.25f, typeof(ButtonsExit));
		// y 1.2 starts the bar above the top edge; its inset is a third of the screen in each
		// direction.
		Texture("BarCreatedBy", 0.2f, 1.2f, typeof(BarCreatedBy)).pixelInset = new Rect(0f, 0f, Screen.width / 3f, Screen.height / 3f);
		Texture("ChooseLevel", -0.4f, 0.88f, typeof(ChooseLevelMove));
		// y is lowered before each use, so the six level buttons sit at 0.75, 0.64, 0.53, 0.42,
		// 0.31 and 0.20, above Cancel at 0.05.
		float y = 0.86f;
		foreach (Type level in new[] { typeof(Tutorial), typeof(FirstTry), typeof(GoingUp), typeof(TikiTak), typeof(Underground), typeof(LastJump) }) {
			// Each object takes its script's class name, except Underground, whose object is named
			// UnderGround.
			Texture(level == typeof(Underground) ? "UnderGround" : level.Name, -0.4f, y -= 0.11f, level);
		}
		Texture("Cancel", -0.4f, 0.05f, typeof(CancelScript));
		Texture("MobileTitle", 0.55f, 0.8f, typeof(TitleScript)).pixelInset = new Rect(0f, 0f, Screen.width / 2.5f, Screen.height / 7f);
	}

	static void Game()
	{
		// The camera starts 3.5 above the floor with an empty taunts array.
		GameObject camera = Engine.Prefab(Make("MainCamera", 0f, 3.5f, typeof(CamControll)));
		camera.tag = "MainCamera";
		camera.GetComponent<CamControll>().taunts = new GameObject[0];
		GameObject particle = Engine.Prefab(Make("ParticleRed", 0f, 0f, typeof(ParticleSystem)));
		particle.tag = "Particle";
		// The ball starts at x -75, y 0.5, where each level's StartPointLastLevel stands.
		GameObject ball = Make("Ball", -75f, 0.5f, typeof(CharacterController), typeof(Renderer), typeof(CharacterControll), typeof(ChangeBallModel));
		ball.tag = "Player";
		ball.renderer.material = Paint("White", 1f, 1f, 1f, 1f);
		ball.GetComponent<CharacterControll>().particleRed = particle;
		var models = new GameObject[13];
		for (int i = 0; i < models.Length; i++) {
			// The models are made at the ball's world position, so each has the local position (0,
			// 0).
			models[i] = Child(ball, "BallModel" + i, -75f, 0.5f);
		}
		ball.GetComponent<ChangeBallModel>().models = models;
		Engine.Prefab(ball);

		GameObject death = Make("DeathSound", 0f, 0f, typeof(AudioSource));
		GameObject levelController = Make("LevelController", 0f, 0f, typeof(LevelController), typeof(PauseController));
		LevelController level = levelController.GetComponent<LevelController>();
		level.textStyle = new GUIStyle();
		level.audioDeath = death;
		level.player = ball;
		level.camera = camera;
		// levels[i] holds Level(i + 1), so index 0 is Level1, whose finish is at x 25.
		level.levels = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			level.levels[i] = Level(i + 1);
		}
		// Despite their texture names, these fields get plain coloured materials.
		level.textureRed = Paint("Red", 1f, 0f, 0f, 1f);
		level.textureBlue = Paint("Blue", 0f, 0f, 1f, 1f);
		level.textureOrange = Paint("Orange", 1f, 0.5f, 0f, 1f);
		level.textureGreen = Paint("Green", 0f, 1f, 0f, 1f);

		Make("Background", 0f, 0f, typeof(AudioSource), typeof(BackgroundController)).tag = "Background";
		GameObject pauseBar = Make("PauseBarPanel", 0f, 0f, typeof(PauseBarController), typeof(LabelTextController));
		LabelTextController labels = pauseBar.GetComponent<LabelTextController>();
		// The label fields take the child GameObjects, not their UILabel components.
		labels.textProgress = Child(pauseBar, "BestProgress", -100f, 0f, typeof(UILabel));
		labels.textBest = Child(pauseBar, "BestAttempt", 100f, 0f, typeof(UILabel));
		Child(pauseBar, "_ButtonRestore", -100f, -100f, typeof(ButtonRestoreScript));
		Child(pauseBar, "_ButtonRestart", 0f, -100f, typeof(ButtonRestartScript));
		Child(pauseBar, "_ButtonMenu", 100f, -100f, typeof(ButtonMenuScript));
		GameObject progress = Make("ProgressPanel", 0f, 0f, typeof(MoveProgress));
		progress.GetComponent<MoveProgress>().progressText = Child(progress, "ProgressLabel", 0f, 0f, typeof(UILabel));
		GameObject pause = Make("_ButtonPause", 0f, 0f, typeof(BoxCollider), typeof(ButtonPauseScript));
		pause.GetComponent<ButtonPauseScript>().uSprite = Child(pause, "PauseSprite", 0f, 0f);
		SoundController sound = Make("SoundButton", 0.5f, 0.5f, typeof(GUITexture), typeof(SoundController)).GetComponent<SoundController>();
		sound.soundOn = new Texture2D { name = "SoundOn" };
		sound.soundOff = new Texture2D { name = "SoundOff" };
		Make("GoogleAds", 0f, 0f, typeof(GoogleMobileAdsDemoScript));
		Make("FullScreen", 0f, 0f, typeof(FullScreenGameScene));
		Make("Light", 0f, 10f, typeof(Light), typeof(ChangeLight));
		Make("Stars", 0f, 0f, typeof(ParticleSystem), typeof(ParticleScript));
		// Mobile builds add a PauseMenu object and three GUITexture buttons, all at the screen
		// centre.
		if (mobile) {
			Make("PauseMenu", 0.5f, 0.5f);
			Texture("ButtonPause", 0.5f, 0.5f, typeof(ButtonPause));
			Texture("ButtonResume", 0.5f, 0.5f, typeof(ButtonResume));
			Texture("ButtonMenu", 0.5f, 0.5f, typeof(ButtonMenu));
		}
	}

	// Level n runs from x = -75 to its finish at x = 25 n, enemies every 30 units along the way.
	static GameObject Level(int n)
	{
		// Level 1 finishes at x 25 and level 6 at x 150; every level starts at -75.
		float finish = 25f * n;
		GameObject level = Make("Level" + n, 0f, 0f);
		GameObject platform = Child(level, "Platform", finish, 0f, typeof(Renderer), typeof(PlatformMovement), typeof(ChangePlatformColor));
		platform.renderer.material = Paint("Platform", 0.2f, 0.4f, 0.8f, 1f);
		platform.GetComponent<ChangePlatformColor>().platformMaterial = Paint("PlatformGlow", 1f, 1f, 1f, 1f);
		Child(level, "Finish", finish, 0.5f, typeof(BoxCollider)).tag = "Finish";
		Child(level, "FinishPoint", finish, 0f);
		Child(level, "SpawnPoint", -75f, 0f);
		Child(level, "StartPointLastLevel", -75f, 0.5f);
		// SpawnEffect is made as a root object, not a child of the level, and the value
		// Engine.Prefab returns for it becomes the marker's player.
		Child(level, "SpawnMarker", 0f, 2f, typeof(SpawnPoint)).GetComponent<SpawnPoint>().player = Engine.Prefab(Make("SpawnEffect", 0f, 0f, typeof(ParticleSystem)));
		Child(level, "FinishMarker", 0f, 2f, typeof(FinishPoint));
		Child(level, "StartPoint", -75f, 0f, typeof(Renderer), typeof(StartPointChangeColorScript)).renderer.material = Paint("StartPoint", 1f, 1f, 1f, 1f);
		// Enemies stand at -75 + 30 i while short of the finish: level 1 (finish 25) gets -45, -15
		// and 15, and level 6 (finish 150) gets seven. Each block is 15 units ahead at y -0.5, so
		// level 1's last block, at 30, lies past its finish.
		for (int i = 1; -75f + 30f * i < finish; i++) {
			Child(level, "Enemy" + i, -75f + 30f * i, 0.5f, typeof(BoxCollider), typeof(EnemyController)).tag = "Enemy";
			Child(level, "Block" + i, -60f + 30f * i, -0.5f, typeof(PlatformController));
		}
		// Only level 1 gets the checkpoint at x -10 and the tutorial hint.
		if (n == 1) {
			Child(level, "CheckPoint", -10f, 0.5f, typeof(BoxCollider));
			Child(level, "TutorialHint", 0.5f, 0.3f, typeof(GUITexture), typeof(MoveTutorialButtons));
		}
		return Engine.Prefab(level);
	}
}
