// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform, Behaviour.
// It does the engine's work headlessly; Host.cs runs the frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		// A destroyed object compares equal to null and tests false, as in the engine.
		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
			{
				return IsNull(a) && IsNull(b);
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		internal static bool IsNull(Object o)
		{
			return (object)o == null || o.destroyed;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj)
			{
				Host.DestroyLater(obj, Time.time + t);
			}
		}

		public static void DestroyImmediate(Object obj)
		{
			Host.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component).gameObject;
			go.transform.root.gameObject.keep = true;
		}

		// Clones a GameObject with its children and components, or the object of a component,
		// and gives back the clone of what was passed.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = CloneTree(source, null, map);
			clone.name = source.name + "(Clone)";
			foreach (Object copy in map.Values)
			{
				Remap(copy, map);
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Host.Awaken(clone);
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name, source.transform is RectTransform);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.activeSelf = source.activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform)
				{
					continue;
				}
				// MemberwiseClone is shallow, so a list or array a component holds stays shared
				// between original and clone unless its Cloned override replaces it, whereas the
				// engine copies serialized data.
				Component cc = (Component)c.MemberwiseClone();
				cc.go = copy;
				cc.Cloned();
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children)
			{
				CloneTree(child.gameObject, copy.transform, map);
			}
			return copy;
		}

		// Fields that point into the cloned tree point at the clones, as the engine does.
		static void Remap(Object copy, Dictionary<Object, Object> map)
		{
			// Only fields of MonoBehaviour subclasses are remapped here, while the engine remaps
			// object references in every cloned component's serialized fields.
			if (!(copy is MonoBehaviour))
			{
				return;
			}
			for (Type t = copy.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					Object value = f.GetValue(copy) as Object;
					if ((object)value != null && map.TryGetValue(value, out Object mapped))
					{
						f.SetValue(copy, mapped);
					}
				}
			}
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && IsNull(this);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			// Gives the name alone, where the engine's ToString adds the type in parentheses.
			return name;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool keep;
		bool active = true;

		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, false)
		{
		}

		// The host makes uGUI objects with a RectTransform in place of the Transform.
		public GameObject(string name, bool rect)
		{
			this.name = name;
			transform = rect ? new RectTransform() : new Transform();
			transform.go = this;
			components.Add(transform);
			Host.Register(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active; }
			internal set { active = value; }
		}

		public bool activeInHierarchy
		{
			get { return active && !destroyed && ((object)transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value)
			{
				return;
			}
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy)
			{
				Host.Activation(this, activeInHierarchy);
			}
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			Collect(type, found);
			return found.ToArray();
		}

		void Collect(Type type, List<Component> found)
		{
			if (!activeInHierarchy)
			{
				return;
			}
			found.AddRange(components.FindAll(type.IsInstanceOfType));
			foreach (Transform child in transform.children)
			{
				child.gameObject.Collect(type, found);
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(need.m_Type0) == null)
				{
					AddComponent(need.m_Type0);
				}
			}
			Component c = (Component)Activator.CreateInstance(type);
			c.go = this;
			components.Add(c);
			if (c is MonoBehaviour b)
			{
				Host.Awaken(b);
			}
			return c;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that was never defined just finds nothing here, unlike the engine, which
			// throws for an undefined tag.
			return Host.objects.FindAll(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject
		{
			get { return go; }
		}

		public Transform transform
		{
			get { return go.transform; }
		}

		public string tag
		{
			get { return go.tag; }
			set { go.tag = value; }
		}

		public T GetComponent<T>()
		{
			return go.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return go.GetComponent(type);
		}

		// The engine's Unity 4 shortcuts.
		public AudioSource audio
		{
			get { return go.GetComponent<AudioSource>(); }
		}

		public Rigidbody rigidbody
		{
			get { return go.GetComponent<Rigidbody>(); }
		}

		public Animation animation
		{
			get { return go.GetComponent<Animation>(); }
		}

		public Camera camera
		{
			get { return go.GetComponent<Camera>(); }
		}

		// A clone's own state that must not be shared with the original.
		internal virtual void Cloned()
		{
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if ((object)parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				// Assigning a parent here keeps the local position and rotation, so the world pose
				// moves with the new parent. In the engine, assigning parent keeps the world pose.
				parentTransform = value;
				if ((object)value != null)
				{
					value.children.Add(this);
				}
			}
		}

		public Transform root
		{
			get { return (object)parentTransform == null ? this : parentTransform.root; }
		}

		public Vector3 position
		{
			get { return (object)parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = (object)parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return (object)parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = (object)parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public int GetSiblingIndex()
		{
			return (object)parentTransform == null ? 0 : parentTransform.children.IndexOf(this);
		}

		public Transform FindChild(string name)
		{
			// Matches a direct child's exact name only, while the engine's lookup also takes a
			// slash-separated path.
			return children.Find(c => c.gameObject.name == name);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}

		public Vector3 TransformDirection(float x, float y, float z)
		{
			return TransformDirection(new Vector3(x, y, z));
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchorMin;
		public Vector2 anchoredPosition;
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
				{
					return;
				}
				isEnabled = value;
				if (this is MonoBehaviour b && go.activeInHierarchy && b.awoken)
				{
					Host.Send(b, value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;

		public RequireComponent(Type requiredComponent)
		{
			m_Type0 = requiredComponent;
		}
	}
}
