// Stand-in for the Unity engine, which can't be had here: the objects, components and transforms
// that the game's scripts use, with only the members they call. The frame loop is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)(Object)Engine.Copy((GameObject)(Object)original);
		}

		/// <summary>The object and its children are removed at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.to_destroy.Add((GameObject)obj);
		}

		/// <summary>The stand-in has one scene, so there is nothing to keep.</summary>
		public static void DontDestroyOnLoad(Object obj)
		{
		}

		/// <summary>The components of type T on every object active in the hierarchy.</summary>
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}
	}

	public class GameObject : Object
	{
		public Transform transform { get; private set; }
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; }
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		internal bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			Attach(component);
			return component;
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			Engine.Send(this, methodName);
		}

		/// <summary>The first object of that name that is active in the hierarchy.</summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			gameObject.SendMessage(methodName, options);
		}

		internal Component Copy()
		{
			var copy = (Component)MemberwiseClone();
			if (copy is MonoBehaviour behaviour)
				behaviour.started = false;
			return copy;
		}
	}

	/// <summary>
	/// Position is world: a child's is its parent's plus its own local offset. Rotation and scale
	/// are the object's own.
	/// </summary>
	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal List<Transform> children = new List<Transform>();
		private Transform parent_transform;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get { return parent_transform == null ? localPosition : parent_transform.position + localPosition; }
			set { localPosition = parent_transform == null ? value : value - parent_transform.position; }
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get { return parent_transform; }
			set
			{
				var world = position;
				parent_transform?.children.Remove(this);
				parent_transform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Quaternion rotation
		{
			get { return new Quaternion { eulerAngles = eulerAngles }; }
			set { eulerAngles = value.eulerAngles; }
		}

		/// <summary>Moves along the object's own axes: its angles applied z, then x, then y.</summary>
		public void Translate(Vector3 translation)
		{
			double r = Math.PI / 180, ax = eulerAngles.x * r, ay = eulerAngles.y * r, az = eulerAngles.z * r;
			double x = translation.x * Math.Cos(az) - translation.y * Math.Sin(az);
			double y = translation.x * Math.Sin(az) + translation.y * Math.Cos(az);
			double z = y * Math.Sin(ax) + translation.z * Math.Cos(ax);
			y = y * Math.Cos(ax) - translation.z * Math.Sin(ax);
			position += new Vector3((float)(x * Math.Cos(ay) + z * Math.Sin(ay)), (float)y, (float)(z * Math.Cos(ay) - x * Math.Sin(ay)));
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Run(this, routine);
		}

		/// <summary>Unity's log; here the standard error stream.</summary>
		public static void print(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	/// <summary>Stand-in only: a box of the given size centred on its transform.</summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}
}
