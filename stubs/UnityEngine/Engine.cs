// Stand-in for the Unity engine, which can't be had here: the frame loop that the engine runs
// (Start, triggers, Update, coroutines, destruction), messages and copying objects.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> to_destroy = new List<GameObject>();
		private static List<Routine> routines = new List<Routine>();
		private static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		private static Dictionary<(System.Type, string, int), MethodInfo> methods = new Dictionary<(System.Type, string, int), MethodInfo>();
		private static double time;
		private static int frame;

		private class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resume;
			public int frame;
		}

		/// <summary>Plays one frame of the given length in seconds.</summary>
		public static void Frame(float seconds)
		{
			frame++;
			time += seconds;
			Time.deltaTime = seconds;
			Input.NextFrame();
			// Objects created during this frame start in the next one.
			var live = objects.ToList();
			foreach (var obj in live)
				foreach (var behaviour in obj.components.OfType<MonoBehaviour>().ToList())
					if (!behaviour.started && obj.activeInHierarchy)
					{
						behaviour.started = true;
						Call(behaviour, "Start");
					}
			Trigger(live);
			foreach (var obj in live)
				foreach (var behaviour in obj.components.OfType<MonoBehaviour>().ToList())
					if (behaviour.started && obj.activeInHierarchy)
						Call(behaviour, "Update");
			foreach (var routine in routines.ToList())
				if (routine.frame < frame && time >= routine.resume - 1e-6)
					Step(routine);
			foreach (var obj in to_destroy.ToList())
				Remove(obj);
			to_destroy.Clear();
			routines.RemoveAll(routine => routine.owner.gameObject.destroyed);
		}

		/// <summary>Forgets every object, coroutine and input, for a fresh scene.</summary>
		public static void Clear()
		{
			objects.Clear();
			to_destroy.Clear();
			routines.Clear();
			touching.Clear();
			Input.Clear();
		}

		/// <summary>
		/// OnTriggerEnter the first frame two colliders overlap, OnTriggerStay on every frame they
		/// do; colliders under one root are one body and never trigger each other.
		/// </summary>
		private static void Trigger(List<GameObject> live)
		{
			var colliders = live.Where(obj => obj.activeInHierarchy).SelectMany(obj => obj.components.OfType<Collider>()).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (Overlap(colliders[i], colliders[j]) && Root(colliders[i].transform) != Root(colliders[j].transform))
						now.Add((colliders[i], colliders[j]));
			foreach (var (a, b) in now)
			{
				if (!touching.Contains((a, b)))
				{
					Send(a.gameObject, "OnTriggerEnter", b);
					Send(b.gameObject, "OnTriggerEnter", a);
				}
				Send(a.gameObject, "OnTriggerStay", b);
				Send(b.gameObject, "OnTriggerStay", a);
			}
			touching = now;
		}

		private static bool Overlap(Collider a, Collider b)
		{
			var d = a.transform.position - b.transform.position;
			return System.Math.Abs(d.x) * 2 < a.size.x + b.size.x && System.Math.Abs(d.y) * 2 < a.size.y + b.size.y && System.Math.Abs(d.z) * 2 < a.size.z + b.size.z;
		}

		private static Transform Root(Transform transform)
		{
			return transform.parent == null ? transform : Root(transform.parent);
		}

		/// <summary>Calls the named method on each behaviour of the object; an IEnumerator runs as a coroutine.</summary>
		internal static void Send(GameObject obj, string name, params object[] args)
		{
			foreach (var behaviour in obj.components.OfType<MonoBehaviour>().ToList())
				Call(behaviour, name, args);
		}

		private static void Call(MonoBehaviour behaviour, string name, params object[] args)
		{
			var key = (behaviour.GetType(), name, args.Length);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = behaviour.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
			if (method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
				Run(behaviour, routine);
		}

		/// <summary>Runs up to the first yield at once; WaitForSeconds resumes after that much frame time, null next frame.</summary>
		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body, frame = frame };
			routines.Add(routine);
			Step(routine);
		}

		private static void Step(Routine routine)
		{
			if (!routine.body.MoveNext())
				routines.Remove(routine);
			else
				routine.resume = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
		}

		private static void Remove(GameObject obj)
		{
			obj.destroyed = true;
			foreach (var component in obj.components)
				component.destroyed = true;
			objects.Remove(obj);
			obj.transform.parent?.children.Remove(obj.transform);
			foreach (var child in obj.transform.children.ToList())
				Remove(child.gameObject);
		}

		/// <summary>
		/// Copies the object with its children and components field by field; fields that point into
		/// the copied hierarchy point at the copies. The copy is active.
		/// </summary>
		internal static GameObject Copy(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			var copy = Copy(original, null, map);
			copy.SetActive(true);
			foreach (var component in map.Values.OfType<Component>().Where(c => !(c is Transform)))
				for (var type = component.GetType(); type != null; type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
						if (field.GetValue(component) is Object value && map.TryGetValue(value, out var mapped))
							field.SetValue(component, mapped);
			return copy;
		}

		private static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
			map[original] = copy;
			map[original.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = parent == null ? original.transform.position : original.transform.localPosition;
			copy.transform.eulerAngles = original.transform.eulerAngles;
			copy.transform.localScale = original.transform.localScale;
			foreach (var component in original.components.Where(c => !(c is Transform)))
			{
				var component_copy = component.Copy();
				map[component] = component_copy;
				copy.components.Add(component_copy);
			}
			foreach (var child in original.transform.children.ToList())
				Copy(child.gameObject, copy.transform, map);
			return copy;
		}
	}
}
