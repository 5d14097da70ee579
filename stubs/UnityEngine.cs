// Stand-in for the Unity engine (not rebuilt): only the members that the game's code, the example and the
// tests call. The engine loop itself is in EngineLoop.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Runs the coroutine at once up to its first yield; the engine loop resumes it afterwards.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			EngineLoop.resume(routine);
		}

		public void StartCoroutine(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			StartCoroutine((IEnumerator)method.Invoke(this, null));
		}
	}

	public class GameObject : Object
	{
		private List<Component> m_components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public Transform transform { get; private set; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			m_components.Add(component);
			if (component is MonoBehaviour)
			{
				EngineLoop.addBehaviour(component as MonoBehaviour);
			}
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in m_components)
			{
				if (component is T)
				{
					return (T)(object)component;
				}
			}
			return default(T);
		}

		/// <summary>
		/// This object's components of type T, then those of its children, depth first.
		/// </summary>
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			collectComponents(found);
			return found.ToArray();
		}

		private void collectComponents<T>(List<T> found)
		{
			foreach (Component component in m_components)
			{
				if (component is T)
				{
					found.Add((T)(object)component);
				}
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.collectComponents(found);
			}
		}
	}

	public class Transform : Component
	{
		private Transform m_parent;
		internal List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return m_parent; }
			set
			{
				if (m_parent != null)
				{
					m_parent.children.Remove(this);
				}
				m_parent = value;
				if (m_parent != null)
				{
					m_parent.children.Add(this);
				}
			}
		}
	}

	public struct Vector2
	{
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}

		public float seconds { get; private set; }
	}

	public static class Random
	{
		private static System.Random s_random = new System.Random();

		/// <summary>
		/// An int from min up to, but not including, max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return s_random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1.0f;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("[sound] " + clip.name + " at volume " + AudioListener.volume);
		}
	}

	public class Animator : Behaviour
	{
		public List<string> triggers = new List<string>();

		public void SetTrigger(string name)
		{
			triggers.Add(name);
			Console.WriteLine("[animator] trigger " + name);
		}
	}

	public class Sprite : Object
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}
}

// Empty in use: the game's files only name the namespace. A namespace from another assembly exists only
// through a type in it, so one internal type stands here.
namespace UnityEngine.UI
{
	internal class Namespace
	{
	}
}
