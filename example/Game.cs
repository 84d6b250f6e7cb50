// The example's part of Unity: it starts scene 0, runs the frames and turns typed commands into
// NGUI clicks, taps, mouse, keys and the ball's collider hits.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Game
{
	public static void Start(bool mobile)
	{
		Scenes.mobile = mobile;
		PlayerPrefs.values.Clear();
		// Mobile takes the current resolution, which is 1920x1080 in the stub.
		Screen.width = mobile ? Screen.currentResolution.width : 1024;
		Screen.height = mobile ? Screen.currentResolution.height : 768;
		Screen.fullScreen = false;
		AudioListener.pause = false;
		Input.SetMouseButton(false);
		Engine.quit = false;
		Engine.sceneNames = Scenes.names;
		Engine.buildScene = level => {
			Console.WriteLine("scene " + level + " " + Scenes.names[level]);
			Scenes.Build(level);
		};
		Engine.Load(0);
	}

	static void Frames(int count)
	{
		// Stops early once a frame sets the quit flag, so "frames 100" after an Exit click may run
		// fewer frames.
		for (int i = 0; i < count && !Engine.quit; i++) {
			Engine.Frame();
		}
	}

	// Runs one command; false once the run is over.
	public static bool Run(string line)
	{
		// "hit Enemy1 3" gives the name Enemy1 and a count of 3; a missing or non-numeric third
		// word gives a count of 1.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return !Engine.quit;
		}
		string name = words.Length > 1 ? words[1] : null;
		GameObject target = name == null ? null : GameObject.Find(name);
		int count = words.Length > 2 && int.TryParse(words[2], out int n) ? n : 1;
		switch (words[0]) {
		case "frames":
			Frames(name != null && int.TryParse(name, out int frames) ? frames : 1);
			break;
		// The when guards send a name that matches no active object, or whose object lacks the
		// needed component, to the default branch.
		case "click" when target != null:
			target.SendMessage("OnClick");
			Frames(1);
			break;
		case "mouse" when name == "down" || name == "up":
			Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
			Input.SetMouseButton(name == "down");
			Frames(1);
			break;
		case "tap" when target != null && target.GetComponent<GUITexture>() != null:
			Rect inset = target.GetComponent<GUITexture>().pixelInset;
			Vector3 p = target.transform.position;
			// Aims at the centre of the rectangle that GUITexture.HitTest uses: with x 0.5, a
			// width of 1024, an inset x of -50 and an inset width of 100, x is 512 - 50 + 50 =
			// 512.
			Input.mousePosition = new Vector3(p.x * Screen.width + inset.x + inset.width / 2f, p.y * Screen.height + inset.y + inset.height / 2f, 0f);
			// The button is held for one frame and released on the next, so scripts see the down
			// edge and the up edge on separate frames.
			Input.SetMouseButton(true);
			Frames(1);
			Input.SetMouseButton(false);
			Frames(1);
			break;
		// The parse ignores case, so "key escape" and "key Space" both work; with no second word
		// the parse fails and the command falls to the default branch.
		case "key" when Enum.TryParse(name, true, out KeyCode key):
			Input.PressKey(key);
			Frames(1);
			break;
		case "hit" when target != null && target.collider != null:
			for (int i = 0; i < count && !Engine.quit; i++) {
				foreach (GameObject player in GameObject.FindGameObjectsWithTag("Player")) {
					player.SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = target.collider });
				}
				Frames(1);
			}
			break;
		case "show" when name == null:
			Console.WriteLine("scene " + Application.loadedLevel + " " + Scenes.names[Application.loadedLevel]);
			foreach (GameObject g in Engine.scene.Where(g => g.activeInHierarchy)) {
				Console.WriteLine("  " + g.name + " " + g.transform.position);
			}
			break;
		case "show" when target != null:
			Show(target);
			break;
		case "prefs":
			foreach (var pref in PlayerPrefs.values) {
				Console.WriteLine("  " + pref.Key + " = " + pref.Value);
			}
			break;
		case "quit":
			return false;
		default:
			Console.WriteLine("unknown command or name: " + line);
			break;
		}
		// Returns the quit flag, so the loop in Program ends after a command whose frames quit.
		return !Engine.quit;
	}

	static void Show(GameObject target)
	{
		Console.WriteLine(target.name + " tag " + target.tag + " at " + target.transform.position + " scale " + target.transform.localScale);
		foreach (Component c in target.Components) {
			Console.WriteLine("  " + c.GetType().Name);
			// Walks from the component's own type up to Component, so fields declared in Behaviour
			// and MonoBehaviour, such as enabled and started, print too.
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					Console.WriteLine("    " + f.Name + " = " + Text(f.GetValue(c)));
				}
			}
		}
		Console.WriteLine("  labels: " + string.Join(" | ", GUI.labels));
	}

	static string Text(object value)
	{
		// Engine objects print by name rather than recursively; destroyed ones compare equal to
		// null and print as null.
		if (value is UnityEngine.Object o) {
			return o == null ? "null" : o.name;
		}
		// Strings are IEnumerable too but print whole; arrays print element by element, such as
		// [Model0, Model1].
		if (value is IEnumerable list && !(value is string)) {
			return "[" + string.Join(", ", list.Cast<object>().Select(Text)) + "]";
		}
		return value == null ? "null" : value.ToString();
	}
}
