// Stands in for the Unity engine (UnityEngine.dll): the scene's objects, their components and
// transforms. Every GameObject made joins the scene; Find sees only objects active in the hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// There is no == operator here, so a destroyed object still compares unequal to null, unlike
	/// Unity, where it equals null.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }

		internal bool destroyed;

		/// <summary>Destroys at once: a component leaves its object, an object leaves the scene with its children.</summary>
		public static void Destroy(Object obj)
		{
			// Unity delays destruction until after the current Update loop and sends OnDestroy to
			// scripts, and this stub does neither.
			if (obj != null && !obj.destroyed)
			{
				obj.destroyed = true;
				obj.OnDestroyed();
			}
		}

		internal virtual void OnDestroyed() { }

		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject;
			// Only a GameObject can be copied here, while Unity also instantiates a component
			// along with its object.
			if (go == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject copy = go.Copy(null);
			copy.name = go.name + "(Clone)";
			return copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>The first component of that type on an active object, else null.</summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy)
				{
					Component c = go.GetComponent(type);
					if (c != null) return c;
				}
			return null;
		}

		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool bActive = true;
		readonly Transform pTransform;

		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, true) { }

		/// <summary>An object outside the scene, such as an asset a bundle holds, passes false.</summary>
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			pTransform = new Transform();
			pTransform.gameObject = this;
			components.Add(pTransform);
			if (inScene)
				Engine.objects.Add(this);
		}

		public Transform transform { get { return pTransform; } }
		public bool activeSelf { get { return bActive; } }
		public bool activeInHierarchy { get { return bActive && !destroyed && (pTransform.parent == null || pTransform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value) { bActive = value; }

		/// <summary>The first active object of that name in the scene, else null.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			// Awake runs even on an inactive object here, where Unity waits until the object
			// becomes active.
			if (mb != null)
				Engine.Send(mb, "Awake");
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (c.GetType().Name == type) return c;
			return null;
		}

		/// <summary>This object's and its active children's components, in the order they were added.</summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			Collect(found);
			return found.ToArray();
		}

		void Collect<T>(List<T> found) where T : Component
		{
			foreach (Component c in components)
				if (c is T) found.Add((T)c);
			foreach (Transform child in pTransform.children)
				if (child.gameObject.activeSelf) child.gameObject.Collect(found);
		}

		/// <summary>Calls the method on every script of this object; an error is logged when none has it.</summary>
		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour)
					received |= Engine.Send((MonoBehaviour)c, methodName);
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		internal override void OnDestroyed()
		{
			Engine.objects.Remove(this);
			foreach (Transform child in pTransform.children.ToArray())
				Destroy(child.gameObject);
			pTransform.SetParentLocal(null);
			foreach (Component c in components)
				c.destroyed = true;
		}

		/// <summary>A copy with its components and children; it joins the scene.</summary>
		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.bActive = bActive;
			copy.tag = tag;
			copy.pTransform.localPosition = pTransform.localPosition;
			copy.pTransform.localRotation = pTransform.localRotation;
			copy.pTransform.localScale = pTransform.localScale;
			copy.pTransform.SetParentLocal(parent);
			foreach (Component c in components)
				if (c != pTransform)
					copy.components.Add(c.CopyFor(copy));
			foreach (Transform child in pTransform.children)
				child.gameObject.Copy(copy.pTransform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }

		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public Collider collider { get { return gameObject.collider; } }
		public Light light { get { return gameObject.light; } }
		public Camera camera { get { return gameObject.camera; } }

		internal override void OnDestroyed()
		{
			gameObject.components.Remove(this);
		}

		/// <summary>A copy of this component's fields for another object.</summary>
		internal virtual Component CopyFor(GameObject owner)
		{
			// This is a shallow copy, so its fields still point at the original's objects, where
			// Unity remaps them to the clone, and no Awake is sent to copied scripts.
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Setting this field sends no OnEnable or OnDisable, unlike Unity's property.
		/// </summary>
		public bool enabled = true;
	}

	public class Transform : Component
	{
		Transform pParent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>Setting the parent keeps the world position and rotation, as in Unity.</summary>
		public Transform parent
		{
			get { return pParent; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				SetParentLocal(value);
				position = p;
				rotation = r;
			}
		}

		internal void SetParentLocal(Transform value)
		{
			if (pParent != null) pParent.children.Remove(this);
			pParent = value;
			if (pParent != null) pParent.children.Add(this);
		}

		public Vector3 position
		{
			// The parent's scale is left out of the world position here, unlike Unity.
			get { return pParent == null ? localPosition : pParent.position + pParent.rotation * localPosition; }
			set { localPosition = pParent == null ? value : Quaternion.Inverse(pParent.rotation) * (value - pParent.position); }
		}

		public Quaternion rotation
		{
			get { return pParent == null ? localRotation : pParent.rotation * localRotation; }
			set { localRotation = pParent == null ? value : Quaternion.Inverse(pParent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine);
			Engine.routines.Add(c);
			c.Step();
			return c;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in Engine.routines)
				if (c.owner == this) c.done = true;
		}

		internal override Component CopyFor(GameObject owner)
		{
			MonoBehaviour mb = (MonoBehaviour)base.CopyFor(owner);
			mb.started = false;
			return mb;
		}
	}

	/// <summary>A running coroutine. Yielding null or any other value waits a frame; yielding a WWW, an
	/// AssetBundleRequest or a Coroutine waits until it is done; a nested IEnumerator runs to its end first.</summary>
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		object waitFor;
		int readyFrame;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}

		internal bool Ready
		{
			get
			{
				// Deactivating an object only pauses its coroutines here, while Unity stops them.
				if (done || owner.destroyed || !owner.gameObject.activeInHierarchy || Engine.frameCount < readyFrame)
					return false;
				if (waitFor is WWW) return ((WWW)waitFor).isDone;
				if (waitFor is AssetBundleRequest) return ((AssetBundleRequest)waitFor).isDone;
				if (waitFor is Coroutine) return ((Coroutine)waitFor).done;
				return true;
			}
		}

		internal void Step()
		{
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Engine.LogException(e);
					break;
				}
				if (!moved)
				{
					stack.Pop();
					continue;
				}
				if (top.Current is IEnumerator)
				{
					stack.Push((IEnumerator)top.Current);
					continue;
				}
				waitFor = top.Current;
				readyFrame = Engine.frameCount + 1;
				return;
			}
			done = true;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
