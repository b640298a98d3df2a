// A plain stand-in for the Unity engine: objects, game objects, components and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool (Object o)
		{
			return (object)o != null && !o.destroyed;
		}

		/// <summary>
		/// Copies a GameObject with its components and children into the scene; fields of the copies
		/// that pointed at parts of the original point at the matching parts of the copy.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			// Only a GameObject may be passed, and a component makes this cast throw. Unity would
			// copy the component's object and return the matching component.
			GameObject source = (GameObject)original;
			Dictionary<object, object> map = new Dictionary<object, object> (ReferenceEqualityComparer.Instance);
			GameObject copy = source.CloneTree (null, map);
			copy.name = source.name + "(Clone)";
			foreach (object part in map.Values) {
				Component component = part as Component;
				if (component == null || component is Transform)
					continue;
				for (Type t = component.GetType (); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo field in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = field.GetValue (component);
						object match;
						if (value != null && map.TryGetValue (value, out match))
							field.SetValue (component, match);
					}
			}
			return copy;
		}

		/// <summary>
		/// The object and its children leave the scene at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj)
		{
			// A component passed here is ignored, where Unity removes that component from its
			// object.
			GameObject g = obj as GameObject;
			if (g != null && !Engine.doomed.Contains (g))
				Engine.doomed.Add (g);
		}

		/// <summary>
		/// A component argument makes the cast throw, while Unity keeps that component's
		/// GameObject.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).keep = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool inScene, keep;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			inScene = true;
			Engine.scene.Add (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			Attach (component);
			return component;
		}

		internal void Attach (Component component)
		{
			component.gameObject = this;
			component.born = Engine.frame;
			components.Add (component);
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof(T));
		}

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c))
					return c;
			return null;
		}

		public void SendMessage (string methodName, SendMessageOptions options)
		{
			// The options are ignored, so RequireReceiver gives no error for a missing receiver as
			// it does in Unity.
			Engine.Send (this, methodName, null);
		}

		/// <summary>
		/// Matches the whole name only, while Unity reads a name containing '/' as a path through
		/// the hierarchy.
		/// </summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject g in Engine.scene)
				if (g.name == name)
					return g;
			return null;
		}

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }

		internal GameObject CloneTree (Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject (name);
			copy.tag = tag;
			map [this] = copy;
			map [transform] = copy.transform;
			Transform t = copy.transform;
			t.localRotation = parent == null ? transform.rotation : transform.localRotation;
			t.localPosition = parent == null ? transform.position : transform.localPosition;
			t.localScale = transform.localScale;
			if (parent != null) {
				t.parentTransform = parent;
				parent.children.Add (t);
			}
			foreach (Component c in components) {
				Component k = c.Copy ();
				copy.Attach (k);
				map [c] = k;
			}
			foreach (Transform child in transform.children.ToArray ())
				child.gameObject.CloneTree (t, map);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal int born;

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponent (Type type)
		{
			return gameObject.GetComponent (type);
		}

		public void SendMessage (string methodName, SendMessageOptions options)
		{
			gameObject.SendMessage (methodName, options);
		}

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		internal virtual Component Copy ()
		{
			return (Component)MemberwiseClone ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override Component Copy ()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy ();
			copy.started = false;
			return copy;
		}

		/// <summary>
		/// Returns nothing here, while Unity returns a Coroutine.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Run (this, routine);
		}

		public static void print (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();

		public Vector3 position {
			get {
				if (parentTransform == null)
					return localPosition;
				Vector3 s = parentTransform.localScale;
				return parentTransform.position + parentTransform.rotation * new Vector3 (s.x * localPosition.x, s.y * localPosition.y, s.z * localPosition.z);
			}
			set {
				if (parentTransform == null) {
					localPosition = value;
					return;
				}
				Vector3 s = parentTransform.localScale;
				Vector3 p = Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position);
				localPosition = new Vector3 (p.x / s.x, p.y / s.y, p.z / s.z);
			}
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set {
				Quaternion q = Quaternion.Normalize (value);
				localRotation = parentTransform == null ? q : Quaternion.Inverse (parentTransform.rotation) * q;
			}
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>
		/// Setting the parent keeps the world position and rotation.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void LookAt (Transform target)
		{
			rotation = Quaternion.LookRotation (target.position - position);
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}
}
