// A plain stand-in for the Unity engine, which can't run here: it draws nothing and runs no physics.
using System.Reflection;

namespace UnityEngine {

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component {}
public class Collider : Component {}

public class Transform : Component {
	public Vector3 position;
	public List<Transform> children = new();
	public Transform GetChild(int i) => children[i];
}

public class GameObject {
	public static List<GameObject> scene = new();
	public string name, tag;
	public bool activeSelf = true;
	public Transform transform;
	List<Component> parts = new();

	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		scene.Add(this);
	}

	public void SetActive(bool value) => activeSelf = value;
	/// <summary>
	/// Finds inactive objects too, unlike Unity, whose Find returns only active ones.
	/// </summary>
	public static GameObject Find(string name) => scene.Find(o => o.name == name);
	public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();

	public T AddComponent<T>() where T : Component, new() {
		var c = new T { gameObject = this };
		parts.Add(c);
		return c;
	}

	// Calls the method, private ones too, on each component that has it.
	public void SendMessage(string method, object value = null) {
		// A message that nothing handles is skipped silently here, while Unity's SendMessage logs
		// an error by default.
		foreach (var c in parts) {
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}
}

public class Rigidbody : Component {
	public float pushed;

	// All of the force at the blast, none at its radius or beyond.
	public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier, ForceMode mode) =>
		pushed += force * Math.Max(0, 1 - Vector3.Distance(transform.position, position) / radius);
}

public enum ForceMode { Force }

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static float Distance(Vector3 a, Vector3 b) => System.Numerics.Vector3.Distance(new(a.x, a.y, a.z), new(b.x, b.y, b.z));
	public override string ToString() => $"({x}, {y}, {z})";
}

public static class Physics {
	public static Vector3 gravity;
	/// <summary>
	/// Tests each object's position against the radius, where Unity tests collider shapes.
	/// </summary>
	public static Collider[] OverlapSphere(Vector3 position, float radius) => GameObject.scene
		.Where(o => Vector3.Distance(o.transform.position, position) <= radius).Select(o => o.GetComponent<Collider>()).OfType<Collider>().ToArray();
}

public static class Input {
	public static Vector3 acceleration, mousePosition;
	public static bool tapped;
	/// <summary>
	/// The button argument is ignored here, unlike Unity.
	/// </summary>
	public static bool GetMouseButtonDown(int button) => tapped;
}

/// <summary>
/// Fixed here, while Unity reports the actual screen width.
/// </summary>
public static class Screen { public const int width = 1080; }

public static class Time {
	public const float step = 0.125f;
	public static float timeScale = 1;
	public static float deltaTime => step * timeScale;
}

public static class Application {
	public static int loadedLevel;
	// Unloads the scene; the player builds the new one.
	public static void LoadLevel(int level) { loadedLevel = level; GameObject.scene.Clear(); }
}

public static class PlayerPrefs {
	const string file = "prefs";
	static Dictionary<string, int> prefs = new();
	// Reads back what Save wrote; called at the player's start.
	public static void Load() => prefs = File.Exists(file)
		? File.ReadLines(file).Select(l => l.Split(' ')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();
	public static bool HasKey(string key) => prefs.ContainsKey(key);
	public static int GetInt(string key) => prefs.GetValueOrDefault(key);
	public static void SetInt(string key, int value) => prefs[key] = value;
	public static void Save() => File.WriteAllLines(file, prefs.Select(p => p.Key + " " + p.Value));
}
}

namespace UnityEngine.UI {
public class Text : Component { public string text; }
}
