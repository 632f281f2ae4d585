// Stand-in for the Unity engine: objects, game objects and components, with only the members
// that the scripts in src/ call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Stands in for Unity's objects: each new GameObject joins PlayerLoop.scene at once,
	/// components are found by type in the order added, and Destroy only marks an object, which
	/// Find and later frames then skip.
	/// </summary>
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		// The object leaves the scene at the end of the frame.
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
		}

		/// <summary>
		/// Unlike Unity, which also accepts a component and copies child objects, this stub takes
		/// only a GameObject and gives each copied component a shallow clone.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject model = (GameObject)original;
			GameObject copy = new GameObject(model.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in model.components.Where(c => !(c is Transform)))
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			return copy;
		}
	}

	public class GameObject : Object
	{
		// Read by the host to print each component.
		public List<Component> components = new List<Component>();

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			PlayerLoop.scene.Add(this);
		}

		public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));

		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public static GameObject Find(string name)
		{
			return PlayerLoop.Live().FirstOrDefault(g => g.name == name);
		}

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject primitive = new GameObject(type.ToString());
			primitive.AddComponent(typeof(Renderer));
			primitive.AddComponent(typeof(Collider));
			return primitive;
		}
	}

	public enum PrimitiveType
	{
		Sphere
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public Transform transform => gameObject.transform;

		public Renderer renderer => gameObject.renderer;

		public Rigidbody rigidbody => gameObject.rigidbody;

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }

		public Quaternion rotation { get; set; }

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public Vector3 up => rotation * new Vector3(0, 1, 0);

		public Vector3 forward => rotation * new Vector3(0, 0, 1);

		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		public void LookAt(Vector3 point)
		{
			Vector3 d = point - position;
			float pitch = -MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z));
			rotation = Quaternion.Euler(pitch / Quaternion.radian, MathF.Atan2(d.x, d.z) / Quaternion.radian, 0);
		}
	}
}
