// Stand-in for the Unity engine: time, input, randomness, the log and the player loop that runs
// the scene one frame at a time. The host sets the input and the contacts of each frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime => 0.02f;
	}

	public enum KeyCode
	{
		Return
	}

	public static class Input
	{
		static HashSet<string> held = new HashSet<string>(), heldBefore = new HashSet<string>();

		static Dictionary<string, float> axes = new Dictionary<string, float>();

		// Keys by name ("r", "space", "return"), mouse buttons as "mouse0" to "mouse2".
		public static void SetFrame(IEnumerable<string> keys, Dictionary<string, float> axisValues)
		{
			heldBefore = held;
			held = new HashSet<string>(keys);
			axes = axisValues;
		}

		public static bool GetKey(string name) => held.Contains(name);

		public static bool GetKeyDown(string name) => held.Contains(name) && !heldBefore.Contains(name);

		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLower());

		public static bool GetMouseButtonDown(int button) => GetKeyDown("mouse" + button);

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class PlayerLoop
	{
		public static List<GameObject> scene = new List<GameObject>();

		public static void NewScene()
		{
			scene.Clear();
			// Two empty frames of input, so that no key counts as held before the first frame.
			Input.SetFrame(new string[0], new Dictionary<string, float>());
			Input.SetFrame(new string[0], new Dictionary<string, float>());
		}

		internal static List<GameObject> Live() => scene.Where(g => !g.destroyed).ToList();

		static List<MonoBehaviour> Scripts(IEnumerable<GameObject> objects) => objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		// Each contact is { kind, A, B }: On<kind> goes to the scripts of every live object named A,
		// with the first live object named B, which must have a Collider.
		public static void Frame(List<string[]> contacts)
		{
			foreach (MonoBehaviour script in Scripts(Live()).Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start", null);
			}
			Send(Live(), "FixedUpdate", null);
			foreach (GameObject moved in Live().Where(g => g.rigidbody))
			{
				moved.transform.position += moved.rigidbody.velocity * Time.deltaTime;
			}
			foreach (string[] contact in contacts)
			{
				GameObject other = GameObject.Find(contact[2]);
				Component collider = other?.GetComponent(typeof(Collider));
				if (collider)
				{
					object argument = contact[0].StartsWith("Collision") ? new Collision { gameObject = other } : collider;
					Send(Live().Where(g => g.name == contact[1]), "On" + contact[0], argument);
				}
			}
			Send(Live(), "Update", null);
			scene.RemoveAll(g => g.destroyed);
		}

		static void Send(IEnumerable<GameObject> objects, string method, object argument)
		{
			foreach (MonoBehaviour script in Scripts(objects).Where(s => s.started))
			{
				Call(script, method, argument);
			}
		}

		// The scripts' methods are called by name, as the engine does.
		static void Call(MonoBehaviour script, string method, object argument)
		{
			script.GetType().GetMethod(method)?.Invoke(script, argument == null ? null : new[] { argument });
		}
	}
}
