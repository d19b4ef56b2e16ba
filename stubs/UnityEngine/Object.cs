// Stand-in of the Unity engine (UnityEngine): objects, game objects, components and behaviours.
// Nothing is rendered; Engine runs the frames.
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
		public virtual string name { get; set; }

		static bool Alive(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		public static implicit operator bool(Object obj)
		{
			return Alive(obj);
		}

		public static bool operator ==(Object a, Object b)
		{
			return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Clones a game object with its children and components (public fields copied); for a
		/// component, returns the clone's matching component.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = source.Clone(null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (MonoBehaviour behaviour in copy.transform.GetComponentsInChildren<MonoBehaviour>())
			{
				Engine.Wake(behaviour);
			}
			return original is Component ? copy.components[source.components.IndexOf((Component)original)] : copy;
		}

		/// <summary>
		/// Copies a texture.
		/// </summary>
		public static Texture2D Instantiate(Texture2D original)
		{
			return original.Copy();
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.destroying.Add(obj);
		}

		internal virtual void DestroyNow()
		{
			destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }
		internal bool prefab;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = Add(new Transform());
			Engine.objects.Add(this);
		}

		internal bool active
		{
			get { return activeSelf && !destroyed && (transform.parent ? transform.parent.gameObject.active : !prefab); }
		}

		internal T Add<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = Add(new T());
			if (component is MonoBehaviour)
			{
				Engine.Wake(component as MonoBehaviour);
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
			{
				Engine.Send(component, methodName);
			}
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(obj => obj.active && obj.name == name);
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.Skip(1))
			{
				Component clone = copy.Add((Component)Activator.CreateInstance(component.GetType()));
				foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					field.SetValue(clone, field.GetValue(component));
				}
			}
			foreach (Transform child in transform)
			{
				child.gameObject.Clone(copy.transform);
			}
			return copy;
		}

		internal override void DestroyNow()
		{
			foreach (Transform child in transform)
			{
				child.gameObject.DestroyNow();
			}
			transform.parent = null;
			foreach (Component component in components)
			{
				component.destroyed = true;
			}
			Engine.objects.Remove(this);
			destroyed = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = gameObject.components.OfType<T>().ToList();
			foreach (Transform child in transform)
			{
				found.AddRange(child.GetComponentsInChildren<T>());
			}
			return found.ToArray();
		}

		internal override void DestroyNow()
		{
			gameObject.components.Remove(this);
			destroyed = true;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame
	{
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
