// Stand-in for the Unity engine: the renderer, light, physics and contact types that the scripts
// in src/ use. There is no gravity, ground or collision detection: contacts come from the host.
namespace UnityEngine
{
	public class Material : Object
	{
		public Material(string name)
		{
			this.name = name;
		}
	}

	public class Renderer : Component
	{
		public Material material;

		public bool enabled = true;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString() => System.FormattableString.Invariant($"RGBA({r:F2}, {g:F2}, {b:F2}, {a:F2})");
	}

	public class Light : Behaviour
	{
		public float intensity = 1;

		public Color color = new Color(1, 1, 1, 1);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public Vector3 angularVelocity;

		public bool useGravity = true;

		// Mass 1: the velocity gains the force times one physics step.
		public void AddForce(Vector3 force)
		{
			velocity += force * Time.deltaTime;
		}

		public void AddRelativeForce(Vector3 force)
		{
			AddForce(transform.rotation * force);
		}
	}

	public class Collider : Component
	{
	}

	public class CharacterController : Collider
	{
		public void Move(Vector3 motion)
		{
			transform.position += motion;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}
}
