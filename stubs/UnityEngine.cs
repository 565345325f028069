// Stand-in for the Unity engine (UnityEngine): its objects, components and value types, only the
// members that the game's scripts call. Engine.cs beside it runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Animation animation { get { return GetComponent<Animation>(); } }

		public Component AddComponent (Type t)
		{
			// Awake is not called here but on the engine's next Wake, unlike Unity, which runs
			// Awake during AddComponent on an active object.
			Component c = (Component)Activator.CreateInstance(t);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
			if (!value) Engine.routines.RemoveAll(r => r.owner != null && !r.owner.gameObject.activeInHierarchy);
		}

		public void SendMessage (string method, object arg = null)
		{
			// A method that no component has is skipped quietly, unlike Unity's SendMessage, which
			// by default logs an error when there is no receiver.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, method, arg);
		}

		// "A/B/C" walks from the root named A down its children; only an object active in hierarchy is found.
		static public GameObject Find (string path)
		{
			string[] names = path.Split('/');
			GameObject go = Engine.objects.FirstOrDefault(o => o.name == names[0] && (names.Length == 1 ? o.activeInHierarchy : o.transform.parent == null));
			for (int i = 1; go != null && i < names.Length; i++)
				go = go.transform.children.Select(t => t.gameObject).FirstOrDefault(o => o.name == names[i]);
			return go != null && go.activeInHierarchy ? go : null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		// What `show` prints of this component, or null for nothing.
		public virtual string State () { return null; }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation;
		public List<Transform> children = new List<Transform>();
		Transform p;

		public Transform parent {
			get { return p; }
			// The old parent keeps this transform in its children, unlike Unity, where reparenting
			// moves it.
			set { p = value; p.children.Add(this); }
		}

		public void Rotate (Vector3 axis, float angle)
		{
			// Adds axis times angle to each Euler angle and wraps it into 0 to 360, so z 0 turned
			// by -45 gives 315, unlike Unity, which composes rotations.
			localRotation.x = ((localRotation.x + axis.x * angle) % 360 + 360) % 360;
			localRotation.y = ((localRotation.y + axis.y * angle) % 360 + 360) % 360;
			localRotation.z = ((localRotation.z + axis.z * angle) % 360 + 360) % 360;
		}

		public override string State () { return "position " + localPosition + " rotation " + localRotation; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public bool awoken, started;

		public void StartCoroutine (IEnumerator e) { Engine.Run(this, e); }

		public void StopCoroutine (IEnumerator e) { Engine.routines.RemoveAll(r => r.e == e); }
	}

	public class Animator : Behaviour
	{
		public Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool (string name, bool value) { bools[name] = value; }

		public override string State () { return "animator" + string.Concat(bools.Select(b => " " + b.Key + "=" + b.Value)); }
	}

	public class Animation : Behaviour
	{
		public string playing;

		public void Play (string clip = "default") { playing = clip; }

		public void Stop () { playing = null; }

		public override string State () { return "animation " + (playing ?? "stopped"); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip) { Engine.Print("sound " + clip.name); }
	}

	public class BoxCollider : Behaviour
	{
		public Vector3 size = new Vector3(1, 1, 1);

		public override string State () { return "collider " + (enabled ? "on " : "off ") + size; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public override string State () { return "camera size " + Vector3.F(orthographicSize); }
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class Sprite : Object
	{
		public Bounds bounds;
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		static public string F (float v) { return v.ToString("0.###", CultureInfo.InvariantCulture); }

		public override string ToString () { return "(" + F(x) + ", " + F(y) + ", " + F(z) + ")"; }
	}

	// Holds Euler angles, not a rotation's four components.
	public struct Quaternion
	{
		public float x, y, z;

		static public Quaternion Euler (float x, float y, float z) { return new Quaternion { x = x, y = y, z = z }; }

		public override string ToString () { return new Vector3(x, y, z).ToString(); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public override string ToString () { return "(" + Vector3.F(r) + ", " + Vector3.F(g) + ", " + Vector3.F(b) + ", " + Vector3.F(a) + ")"; }
	}
}
