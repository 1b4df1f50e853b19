// Stand-in for the engine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform and the script attributes): own code, with only the members that src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Missing(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !Missing(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (Missing(a) || Missing(b)) return Missing(a) && Missing(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Gives just the name here; Unity's Object.ToString also appends the type in parentheses.
		/// </summary>
		public override string ToString() { return name; }

		/// Clones a game object (or a component's object) with its children and components; references
		/// inside the copy that point into the original point into the copy.
		public static Object Instantiate(Object original)
		{
			if (Missing(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object>();
			GameObject copy = source.Clone(null, map);
			foreach (var pair in map)
				if (pair.Value is Component) Remap((Component)pair.Value, map);
			Host.Enter(copy);
			return original is GameObject ? (Object)copy : (Object)map[original];
		}

		static void Remap(Component c, Dictionary<object, object> map)
		{
			for (Type t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!typeof(Object).IsAssignableFrom(f.FieldType)) continue;
					object v = f.GetValue(c), w;
					if (v != null && map.TryGetValue(v, out w)) f.SetValue(c, w);
				}
		}

		/// Destroys at the end of the frame.
		public static void Destroy(Object o) { if (!Missing(o)) Host.doomed.Add(o); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		internal bool inScene;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			Add(typeof(Transform));
			Host.Created(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfFlag; } }
		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (!t.gameObject.activeSelfFlag) return false;
				return !destroyed;
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelfFlag == value) return;
			activeSelfFlag = value;
			if (value) Host.Awaken(this);
		}

		/// <summary>
		/// Matches the whole name only; Unity's GameObject.Find also treats a name containing '/'
		/// as a path down the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy && !g.destroyed);
		}
		/// <summary>
		/// An undefined tag simply finds nothing here and gives null, whereas Unity throws for a
		/// tag that is not defined in the tag list.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			return Host.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy && !g.destroyed);
		}

		internal Component Add(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) Add(r.m_Type0);
			var c = (Component)Activator.CreateInstance(type, true);
			c.owner = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = Add(type);
			if (inScene && !Host.building) Host.Awaken(this);
			return c;
		}
		public Component AddComponent(string className)
		{
			Type type = Host.FindType(className);
			if (type == null) throw new ArgumentException("No script or component named " + className);
			return AddComponent(type);
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(string className)
		{
			return components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == className);
		}
		/// <summary>
		/// Collects from every descendant whatever its active state, while Unity's parameterless
		/// GetComponentsInChildren skips components on inactive objects.
		/// </summary>
		public T[] GetComponentsInChildren<T>()
		{
			var list = new List<T>();
			foreach (Component c in components) if (!c.destroyed && c is T) list.Add((T)(object)c);
			foreach (Transform child in transform.children) list.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return list.ToArray();
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		internal GameObject Clone(Transform parent, Dictionary<object, object> map)
		{
			// The copy keeps the original's name; Unity's Instantiate appends (Clone) to it.
			var copy = new GameObject(name);
			Host.objects.Remove(copy);
			copy.tag = tag;
			copy.activeSelfFlag = activeSelfFlag;
			map[this] = copy;
			foreach (Component c in components)
			{
				if (c is Transform)
				{
					var t = (Transform)c;
					copy.transform.localPosition = t.localPosition;
					copy.transform.localRotation = t.localRotation;
					copy.transform.localScale = t.localScale;
					map[c] = copy.transform;
					continue;
				}
				var k = c.CloneComponent();
				k.owner = copy;
				copy.components.Add(k);
				map[c] = k;
			}
			copy.transform.Attach(parent);
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Clone(copy.transform, map);
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken, started;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public Component GetComponent(string className) { return owner.GetComponent(className); }
		public bool CompareTag(string t) { return owner.tag == t; }

		public GUITexture guiTexture { get { return owner.guiTexture; } }
		public GUIText guiText { get { return owner.guiText; } }
		public Renderer renderer { get { return owner.renderer; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public AudioSource audio { get { return owner.audio; } }
		public Collider collider { get { return owner.collider; } }

		internal virtual Component CloneComponent()
		{
			var c = (Component)MemberwiseClone();
			c.awoken = c.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		public bool isActiveAndEnabled { get { return enabled && owner.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		public void InvokeRepeating(string method, float time, float repeatRate) { Host.Schedule(this, method, time, repeatRate); }
		public void CancelInvoke() { Host.invokes.RemoveAll(i => i.owner == this); }
		public void CancelInvoke(string method) { Host.invokes.RemoveAll(i => i.owner == this && i.method == method); }
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				// Keeps the world position and rotation, as the engine does.
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}
		/// Sets the parent keeping the local position, as a scene or a prefab holds it.
		public void Attach(Transform p)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null) p.children.Add(this);
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}
		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value, Vector3.up); } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		/// <summary>
		/// Ignores scale: Unity's TransformPoint also multiplies by the lossy scale, so position
		/// and its setter, built on the same sum, differ from Unity under a scaled parent.
		/// </summary>
		public Vector3 TransformPoint(Vector3 p) { return position + rotation * p; }

		public void Rotate(Vector3 euler) { localRotation = localRotation * Quaternion.Euler(euler); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void Rotate(Vector3 euler, Space space)
		{
			if (space == Space.Self) Rotate(euler);
			else rotation = Quaternion.Euler(euler) * rotation;
		}
		public void LookAt(Vector3 target) { LookAt(target, Vector3.up); }
		public void LookAt(Vector3 target, Vector3 worldUp) { rotation = Quaternion.LookRotation(target - position, worldUp); }
		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }

		internal override Component CloneComponent() { throw new InvalidOperationException(); }
	}

	public enum Space { World, Self }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}
