// Stand-in for the Unity engine (UnityEngine.dll): objects, components, game objects and transforms,
// with only the members that the game's scripts call and the few that the example host needs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		static Object Alive(Object o) => o is null || o.destroyed ? null : o;

		// Unity's objects compare equal to null once destroyed.
		public static bool operator ==(Object a, Object b) => ReferenceEquals(Alive(a), Alive(b));
		public static bool operator !=(Object a, Object b) => !(a == b);

		/// <summary>
		/// Unity's ToString gives the name followed by the type in brackets; this stub gives only
		/// the name.
		/// </summary>
		public override string ToString() => name;

		// Copies the object with its children and its components' fields into the scene;
		// references inside the copied hierarchy point at the copies.
		public static Object Instantiate(Object original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Copy(source, null, map).name = source.name + "(Clone)";
			foreach (Object copy in map.Values) {
				if (copy is Component c && !(c is Transform)) {
					Remap(c, map);
				}
			}
			return map[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag };
			copy.SetActive(source.activeSelf);
			map[source] = copy;
			map[source.transform] = copy.transform;
			// Only localPosition is copied and the root copy gets no parent, so a clone of a child
			// object lands at its local offset, while Unity keeps the original's world position.
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.rotation = source.transform.rotation;
			copy.transform.Attach(parent);
			foreach (Component c in source.components) {
				if (!(c is Transform)) {
					// MemberwiseClone copies every field, private and non-serialized ones
					// included, and shares lists and non-Object arrays between original and copy;
					// Unity's Instantiate copies only serialized fields, with copies of their
					// lists.
					var k = (Component)c.MemberwiseClone();
					k.gameObject = copy;
					if (k is MonoBehaviour m) {
						m.started = false;
					}
					copy.components.Add(k);
					map[c] = k;
				}
			}
			foreach (Transform child in source.transform.children) {
				Copy(child.gameObject, copy.transform, map);
			}
			return copy;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = f.GetValue(c);
					if (value is Object o && map.TryGetValue(o, out Object copy)) {
						f.SetValue(c, copy);
					}
					else if (value is Object[] array) {
						var copies = (Object[])array.Clone();
						for (int i = 0; i < copies.Length; i++) {
							if (copies[i] is not null && map.TryGetValue(copies[i], out Object element)) {
								copies[i] = element;
							}
						}
						f.SetValue(c, copies);
					}
				}
			}
		}

		// Removes the object (with its children) or the component at the end of the frame.
		public static void Destroy(Object o)
		{
			if (o is not null) {
				Engine.destroyed.Add(o);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => GetComponent<Renderer>();
		public Light light => GetComponent<Light>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Collider collider => GetComponent<Collider>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
		public AudioSource audio => GetComponent<AudioSource>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		internal bool inScene;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			inScene = true;
			Engine.scene.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public IEnumerable<Component> Components => components;
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
		public AudioSource audio => GetComponent<AudioSource>();

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public Component AddComponent(Type componentType)
		{
			var c = (Component)Activator.CreateInstance(componentType);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		// Calls the named method (often private) on each of the object's scripts, as NGUI's OnClick does.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray()) {
				if (c is MonoBehaviour m && !m.destroyed) {
					Engine.Call(m, methodName, value);
				}
			}
		}

		public static GameObject Find(string name) => Engine.scene.Find(g => g.name == name && g.activeInHierarchy);
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.Find(g => g.tag == tag && g.activeInHierarchy);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
	}

	// Position is the parent's position plus localPosition: rotation and scale are not applied to children.
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Quaternion rotation = new Quaternion(0f, 0f, 0f, 1f);
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Keeps the world position, as Unity does.
		public Transform parent
		{
			get { return parentTransform; }
			set { Vector3 p = position; Attach(value); position = p; }
		}

		internal void Attach(Transform value)
		{
			parentTransform?.children.Remove(this);
			parentTransform = value;
			value?.children.Add(this);
		}

		public void Rotate(Vector3 eulerAngles)
		{
			rotation = rotation * Quaternion.Euler(eulerAngles);
		}

		public void Rotate(float x, float y, float z)
		{
			Rotate(new Vector3(x, y, z));
		}
	}
}
