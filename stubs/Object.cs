// Stand-in for the Unity engine: objects, components and transforms, with Instantiate and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Deep-clones a GameObject with its children and components, names it NAME(Clone), puts it
		// in the scene and calls Awake at once.
		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be cloned here, so passing a component throws on this cast;
			// Unity also accepts a component and clones its whole GameObject.
			var source = (GameObject)original;
			var map = new Dictionary<object, object>();
			var clone = Copy(source, null, map);
			clone.name = source.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Value is MonoBehaviour behaviour)
					Remap(behaviour, map);
			foreach (var go in clone.Tree())
				Runner.scene.Add(go);
			Runner.Awake(clone.Tree());
			return clone;
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			var go = new GameObject { name = source.name, tag = source.tag };
			map[source] = go;
			foreach (var c in source.components)
			{
				var copy = (Component)c.MemberwiseClone();
				copy.gameObject = go;
				map[c] = copy;
				go.components.Add(copy);
				if (copy is Transform t)
				{
					go.transform = t;
					t.children = new List<Transform>();
					t.Attach(parent);
				}
				if (copy is Renderer r && r.material != null)
					r.material = (Material)r.material.MemberwiseClone();
				if (copy is MonoBehaviour b)
					b.awoken = b.started = false;
			}
			foreach (var child in source.transform.children)
				Copy(child.gameObject, go.transform, map);
			return go;
		}

		// Points fields that referred into the original hierarchy at the clones, and copies arrays.
		static void Remap(MonoBehaviour component, Dictionary<object, object> map)
		{
			for (var type = component.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
				foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var value = field.GetValue(component);
					if (value is Array array)
					{
						var copy = (Array)array.Clone();
						for (var i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) != null && map.TryGetValue(copy.GetValue(i), out var mapped))
								copy.SetValue(mapped, i);
						field.SetValue(component, copy);
					}
					else if (value != null && map.TryGetValue(value, out var target))
						field.SetValue(component, target);
				}
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		// Removes a GameObject or one component at the end of the frame, or once that much game
		// time has passed.
		public static void Destroy(Object obj, float seconds)
		{
			if (obj != null)
				Runner.destroys.Add((obj, Time.time + seconds));
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		public readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		/// <summary>
		/// This bare constructor adds no Transform and does not join the scene, unlike Unity's
		/// parameterless GameObject constructor, which does both.
		/// </summary>
		internal GameObject()
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Runner.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// No Awake runs here, unlike Unity, which runs a new script's Awake inside
			// AddComponent; in this stub Awake comes only from Runner after a scene is built or
			// from Instantiate.
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		internal T Get<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public Renderer renderer => Get<Renderer>();
		public Collider collider => Get<Collider>();
		public Rigidbody rigidbody => Get<Rigidbody>();
		public AudioSource audio => Get<AudioSource>();
		public Camera camera => Get<Camera>();

		internal IEnumerable<GameObject> Tree()
		{
			yield return this;
			foreach (var child in transform.children.ToArray())
				foreach (var go in child.gameObject.Tree())
					yield return go;
		}

		// Finds an object of the scene by name, or by a "Parent/Child" path.
		public static GameObject Find(string path)
		{
			var names = path.Split('/');
			foreach (var go in Runner.scene)
			{
				var found = go;
				for (var i = names.Length - 1; found != null && i >= 0; i--)
				{
					found = found.name == names[i] ? found : null;
					if (found != null && i > 0)
						found = found.transform.parent?.gameObject;
				}
				if (found != null)
					return go;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public Collider collider => gameObject.collider;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => gameObject.audio;
		public Camera camera => gameObject.camera;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// Runs the routine to its first yield at once; the runner resumes it when it is due.
		public void StartCoroutine(IEnumerator routine)
		{
			Runner.Resume(new Runner.Routine { owner = this, body = routine });
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				Attach(value);
			}
		}

		internal void Attach(Transform value)
		{
			parentTransform = value;
			value?.children.Add(this);
		}

		// World position: the parent's position plus the local one (no rotation or scale).
		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		public int childCount => children.Count;

		public void Translate(float x, float y, float z)
		{
			localPosition += new Vector3(x, y, z);
		}
	}
}
