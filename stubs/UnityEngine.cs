// Unity 引擎的替身，外加主機端時鐘 MonoBehaviour.Tick。
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy(GameObject obj)
		{
			// Unlike Unity, which removes the object at the end of the frame, this stub only
			// detaches it from its parent and deactivates it.
			obj.transform.parent = null;
			obj.SetActive(false);
		}
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.Find(c => c is T) as T;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		List<Transform> children = new List<Transform>();
		Transform mParent;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return mParent; }
			set
			{
				mParent?.children.Remove(this);
				mParent = value;
				mParent?.children.Add(this);
			}
		}

		public int GetChildCount()
		{
			return children.Count;
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public class MonoBehaviour : Component
	{
		static List<Tuple<float, MonoBehaviour, string>> invokes = new List<Tuple<float, MonoBehaviour, string>>();
		static float time;

		public void Invoke(string methodName, float delay)
		{
			invokes.Add(Tuple.Create(time + delay, this, methodName));
		}

		/// <summary>
		/// 主機端：時鐘前進 seconds 秒，執行到期的 Invoke
		/// </summary>
		public static void Tick(float seconds)
		{
			time += seconds;
			foreach (var call in invokes.FindAll(c => c.Item1 <= time))
			{
				invokes.Remove(call);
				call.Item2.GetType().GetMethod(call.Item3, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(call.Item2, null);
			}
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Material
	{
		public bool texturesRemoved;
	}

	public static class Screen
	{
		/// <summary>
		/// These values are fixed and writable here; in Unity they are read-only and report the
		/// actual display.
		/// </summary>
		public static int width = 1920, height = 1080;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine(message);
		}
	}
}
