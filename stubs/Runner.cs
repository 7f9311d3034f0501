// Stand-in for the Unity engine: the frame loop. It holds the scene table in build order, the
// objects of the loaded scene, coroutines, pending destroys and the log, and steps one frame in
// Unity's order: scene switch, Start, physics, Update, coroutines, OnGUI, destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Runner
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float at;
			public int frame;
		}

		public static readonly List<GameObject> scene = new List<GameObject>();
		public static readonly List<string> log = new List<string>();
		public static bool quit;
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
		static List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static int pending = -1, loaded;
		static int frames;

		// Forgets every scene, object, preference and time, for a new start.
		public static void Reset()
		{
			scene.Clear();
			scenes.Clear();
			log.Clear();
			destroys.Clear();
			routines.Clear();
			touching.Clear();
			Resources.prefabs.Clear();
			PlayerPrefs.DeleteAll();
			Input.Clear();
			Time.timeScale = 1;
			Time.time = Time.timeSinceLevelLoad = 0;
			AudioListener.pause = quit = false;
			pending = -1;
			loaded = frames = 0;
		}

		public static void AddScene(string name, Action build)
		{
			scenes.Add((name, build));
		}

		public static void Log(string line)
		{
			log.Add(line);
		}

		// Scene names match ignoring case; the switch happens at the start of the next frame.
		internal static void Request(string name)
		{
			var index = scenes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));
			if (index < 0)
				Log("error: no scene " + name);
			else
				pending = index;
		}

		public static void Frame()
		{
			frames++;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			if (pending >= 0)
				Switch();
			foreach (var b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			Step();
			foreach (var b in Behaviours())
				Call(b, "Update");
			foreach (var r in routines.ToArray())
				if (r.frame < frames && Time.time >= r.at)
				{
					routines.Remove(r);
					Resume(r);
				}
			GUI.drawn.Clear();
			foreach (var b in Behaviours())
			{
				GUI.Reset();
				Call(b, "OnGUI");
			}
			foreach (var d in destroys.ToArray())
				if (Time.time >= d.at)
				{
					destroys.Remove(d);
					Remove(d.obj);
				}
			Input.Clear();
		}

		static void Switch()
		{
			loaded = pending;
			pending = -1;
			foreach (var go in scene)
				go.destroyed = true;
			scene.Clear();
			routines.Clear();
			destroys.Clear();
			touching.Clear();
			Time.timeSinceLevelLoad = 0;
			Log("load scene " + scenes[loaded].name);
			scenes[loaded].build();
			Awake(scene.ToArray());
		}

		internal static void Awake(IEnumerable<GameObject> objects)
		{
			foreach (var b in objects.ToArray().SelectMany(go => go.components.OfType<MonoBehaviour>()))
				if (!b.awoken)
				{
					b.awoken = true;
					Call(b, "Awake");
				}
		}

		static MonoBehaviour[] Behaviours()
		{
			return scene.SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToArray();
		}

		// Calls a script's method by name, as the engine does; an error is logged and play goes on.
		static void Call(MonoBehaviour b, string method, params object[] args)
		{
			if (b.gameObject.destroyed || !b.gameObject.components.Contains(b))
				return;
			var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				m?.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				Log($"error: {b.GetType().Name}.{method}: {e.InnerException}");
			}
		}

		// Runs a coroutine to its next yield; WaitForSeconds makes it due after that much game time.
		internal static void Resume(Routine r)
		{
			if (r.owner.gameObject.destroyed || !r.body.MoveNext())
				return;
			r.at = Time.time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
			r.frame = frames;
			routines.Add(r);
		}

		static void Remove(Object obj)
		{
			if (obj is Component c)
				c.gameObject.components.Remove(c);
			else if (obj is GameObject go && !go.destroyed)
			{
				go.transform.parent = null;
				foreach (var part in go.Tree().ToArray())
				{
					part.destroyed = true;
					scene.Remove(part);
				}
			}
		}

		// Plain box physics: gravity and forces move the bodies that are not kinematic, solid boxes
		// push them out along the axis of least overlap, and boxes that begin to overlap a trigger
		// send OnTriggerEnter to both objects.
		static void Step()
		{
			var dt = Time.deltaTime;
			var colliders = scene.Select(go => go.collider).Where(c => c != null && c.enabled).ToArray();
			foreach (var body in scene.Select(go => go.rigidbody).Where(r => r != null).ToArray())
			{
				if (!body.isKinematic)
				{
					body.velocity += (new Vector3(0, -9.81f, 0) + body.force / body.mass) * dt;
					body.transform.position += body.velocity * dt;
					foreach (var solid in colliders.Where(c => !c.isTrigger && c.gameObject != body.gameObject))
						if (body.collider != null && body.collider.Overlap(solid, out var dx, out var dy))
						{
							var p = body.transform.position;
							var q = solid.transform.position;
							if (dx < dy)
							{
								p.x += p.x < q.x ? -dx : dx;
								body.velocity.x = 0;
							}
							else
							{
								p.y += p.y < q.y ? -dy : dy;
								body.velocity.y = 0;
							}
							body.transform.position = p;
						}
				}
				body.force = Vector3.zero;
			}
			var now = new HashSet<(Collider, Collider)>();
			foreach (var trigger in colliders.Where(c => c.isTrigger))
				foreach (var other in colliders.Where(c => c.gameObject.rigidbody != null && c.gameObject != trigger.gameObject))
					if (trigger.Overlap(other, out _, out _))
					{
						now.Add((trigger, other));
						if (!touching.Contains((trigger, other)))
						{
							foreach (var b in trigger.gameObject.components.OfType<MonoBehaviour>().ToArray())
								Call(b, "OnTriggerEnter", other);
							foreach (var b in other.gameObject.components.OfType<MonoBehaviour>().ToArray())
								Call(b, "OnTriggerEnter", trigger);
						}
					}
			touching = now;
		}
	}
}
