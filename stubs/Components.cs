// Stand-in for the engine's built-in components that src/ uses (Rigidbody, WheelCollider, Collider,
// AudioSource, Camera, Renderer, GUITexture, GUIText...). They keep what is set on them; physics,
// sound and drawing are the engine's and are not rebuilt. Own code.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag;
		public float angularDrag = 0.05f;
		public float mass = 1;
		public Vector3 centerOfMass;
		/// Changes the velocity by force / mass over one fixed step.
		public void AddForce(Vector3 force) { velocity = velocity + force / mass * Time.fixedDeltaTime; }
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 extents { get { return size * 0.5f; } }
	}

	public class Collision
	{
		public Collider collider;
	}

	public struct WheelFrictionCurve
	{
		public float stiffness;
	}

	public struct WheelHit
	{
		public float sidewaysSlip;
	}

	public class WheelCollider : Collider
	{
		public float rpm;
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public WheelFrictionCurve forwardFriction;
		public WheelFrictionCurve sidewaysFriction;
		public Vector3 center;
		public float radius = 0.5f;
		public float suspensionDistance = 0.1f;
		/// No ground is simulated, so the wheel never touches any.
		public bool GetGroundHit(out WheelHit hit) { hit = new WheelHit(); return false; }
	}

	public class BoxCollider : Collider { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000;
		Matrix4x4 projection;
		bool customProjection;

		/// A perspective projection from the field of view, the screen's aspect and the clip planes,
		/// unless one was set.
		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (customProjection) return projection;
				float f = 1f / (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), n = nearClipPlane, r = farClipPlane;
				var m = new Matrix4x4();
				m[0, 0] = f * Screen.height / Screen.width;
				m[1, 1] = f;
				m[2, 2] = -(r + n) / (r - n);
				m[2, 3] = -2 * r * n / (r - n);
				m[3, 2] = -1;
				return m;
			}
			set { projection = value; customProjection = true; }
		}

		/// World to camera space, with the camera looking down its negative z.
		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				var flip = Matrix4x4.identity;
				flip[2, 2] = -1;
				return flip * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
			}
		}
	}

	public class Material : Object
	{
		readonly System.Collections.Generic.Dictionary<string, float> floats = new System.Collections.Generic.Dictionary<string, float>();
		public void SetFloat(string property, float value) { floats[property] = value; }
		public float GetFloat(string property) { float v; return floats.TryGetValue(property, out v) ? v : 0; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;
		public Material material { get { return shared ?? (shared = new Material { name = name }); } set { shared = value; } }
		internal override Component CloneComponent()
		{
			var c = (Renderer)base.CloneComponent();
			c.shared = null;
			return c;
		}
	}

	public class Texture : Object { }

	/// An on-screen image placed in viewport units: transform.position is its centre, localScale its size.
	public class GUITexture : Behaviour
	{
		public Rect screenRect
		{
			get
			{
				Vector3 p = transform.position, s = transform.localScale;
				return new Rect((p.x - s.x / 2) * Screen.width, (p.y - s.y / 2) * Screen.height, s.x * Screen.width, s.y * Screen.height);
			}
		}
		public bool HitTest(Vector3 screenPosition) { return enabled && screenRect.Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Vector2 pixelOffset;
	}
}
