// The example: the Unity player's part. It builds each level's objects, reads the moves, runs the frames
// and prints the screen.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Replays a script of moves against the game's behaviours and prints one status line per move.
/// LoadLevel only clears the shared GameObject.scene list, so Frame rebuilds the current level
/// through Load whenever that list is empty. Load wires each behaviour with Add and then sends
/// Start to every object it made. Each move sets Input fields or sends a message before its frames
/// run.
/// </summary>
public static class host {

	static void Main() => Run(Console.In, Console.Out);

	public static void Run(TextReader moves, TextWriter screen) {
		PlayerPrefs.Load();
		Application.LoadLevel(1);
		// A blank first move shows the menu.
		for (string line = ""; line != null; line = moves.ReadLine()) {
			var w = line.Split(' ');
			int frames = 1;
			switch (w[0]) {
				case "tilt": Input.acceleration = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0); break;
				case "tap": Input.mousePosition = new Vector3(float.Parse(w[1]), 0, 0); Input.tapped = true; break;
				// Seconds become frames of Time.step: wait 2 gives 2 / 0.125 = 16 frames, and
				// anything under 0.125 still runs one.
				case "wait": frames = Math.Max(1, (int)(float.Parse(w[1]) / Time.step)); break;
				case "press": GameObject.Find("knopki").SendMessage(w[1]); break;
				case "enter" or "exit":
					// For example, enter left 3 sends OnTriggerEnter to the object named left,
					// with ring tor3's collider as the argument.
					var tor = GameObject.Find("tor" + w[2]).GetComponent<Collider>();
					GameObject.Find(w[1]).SendMessage(w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", tor);
					break;
			}
			// Each move, the blank first one too, prints one line, so screen line n answers move
			// n.
			for (int i = 0; i < frames; i++) Frame();
			Show(screen);
		}
	}

	static int frame;

	static void Frame() {
		if (GameObject.scene.Count == 0) Load(Application.loadedLevel);
		// Skip alternates the calls: on even frames FixedUpdate then Update run, on odd frames
		// Update alone, so FixedUpdate runs every other frame.
		foreach (var method in new[] { "FixedUpdate", "Update" }.Skip(frame++ % 2))
			foreach (var o in GameObject.scene) o.SendMessage(method);
		Input.tapped = false;
	}

	static void Load(int level) {
		Add<knopki>("knopki").Retingovoe_menu.SetActive(false);
		if (level == 1) Add<menu_bestscore>("menu_bestscore");
		else {
			Add<time_end>("time_end");
			Add<lev_stolb>("left");
			Add<pla_stolb>("right");
			Add<centrovka>("centre");
			var v = Add<volna>("volna");
			v.leftvilna.position = new Vector3(-5, 0, 0);
			v.rightvilna.position = new Vector3(5, 0, 0);
			// Each jet reaches five rings.
			for (int i = 0; i < 20; i++) {
				var tor = new GameObject("tor" + i) { tag = "tor" };
				tor.AddComponent<Collider>();
				tor.AddComponent<Rigidbody>();
				tor.transform.position = new Vector3(i * 2 - 19, 0, 0);
				tor.transform.children.Add(new GameObject("tor" + i + "child").transform);
			}
		}
		foreach (var o in GameObject.scene) o.SendMessage("Start");
	}

	// Wires the public fields as the editor would.
	static T Add<T>(string name) where T : MonoBehaviour, new() {
		var c = new GameObject(name).AddComponent<T>();
		foreach (var f in typeof(T).GetFields()) {
			// These objects join the scene too, so a field like Retingovoe_menu appears in Show's
			// hidden list; Text lands on the behaviour's own object and is labelled with its name.
			if (f.FieldType == typeof(Text)) f.SetValue(c, c.gameObject.AddComponent<Text>());
			if (f.FieldType == typeof(GameObject)) f.SetValue(c, new GameObject(f.Name));
			if (f.FieldType == typeof(Transform)) f.SetValue(c, new GameObject(f.Name).transform);
		}
		return c;
	}

	static void Show(TextWriter screen) {
		var scene = GameObject.scene;
		string Names(Func<GameObject, bool> which) => string.Join(" ", scene.Where(which).Select(o => o.name));
		var texts = scene.Select(o => o.GetComponent<Text>()).OfType<Text>().Select(t => t.gameObject.name + "=" + t.text);
		screen.WriteLine($"level {Application.loadedLevel}; {string.Join(" ", texts)}; hidden: {Names(o => !o.activeSelf)}; "
			+ $"gravity {Physics.gravity}; pushed: {Names(o => o.GetComponent<Rigidbody>()?.pushed > 0)}");
	}
}
