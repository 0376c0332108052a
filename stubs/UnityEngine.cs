// Stand-in for the Unity engine, not rebuilt: what the plugin and its start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Unity copies the whole hierarchy and its field values, while this stub makes fresh
		/// components of the same types, without children.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Transform parent) =>
			new GameObject(original.name, original.components.Skip(1).Select(c => c.GetType()).ToArray()) { transform = { parent = parent } };

		public static void Destroy(GameObject obj) => obj.transform.parent = null;
	}

	public class GameObject : Object
	{
		public List<Component> components = new();
		public bool active = true;

		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			foreach (var type in types.Prepend(typeof(Transform)))
			{
				var component = (Component)Activator.CreateInstance(type);
				component.gameObject = this;
				components.Add(component);
			}
		}

		public Transform transform => (Transform)components[0];

		public T GetComponentInChildren<T>() => transform.GetComponentsInChildren<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public new string name => gameObject.name;

		public T[] GetComponentsInChildren<T>() =>
			gameObject.components.OfType<T>().Concat(transform.children.SelectMany(child => child.GetComponentsInChildren<T>())).ToArray();

		/// <summary>
		/// Unity calls the method on every script of the object and only logs a miss, while this
		/// stub calls this component's non-public method alone and throws if it is absent.
		/// </summary>
		public void SendMessage(string methodName) =>
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
	}

	public class Transform : Component
	{
		Transform parentTransform;
		public List<Transform> children = new();
		public Vector3 localPosition, localScale = new(1, 1, 1);
		public Quaternion localRotation;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				(parentTransform = value)?.children.Add(this);
			}
		}

		public Transform GetChild(int index) => children[index];
		public int GetChildCount() => children.Count;
	}

	public class MonoBehaviour : Component { }
	public class Renderer : Component
	{
		public Material material = new();
	}
	public class Material
	{
		public Texture mainTexture;
	}
	public class Texture : Object { }

	public class AssetBundle
	{
		public static AssetBundle LoadFromMemory(byte[] binary) => new();

		public T LoadAsset<T>(string name) where T : Object =>
			(T)(typeof(T) == typeof(Texture) ? new Texture { name = name } : (Object)new GameObject(name, typeof(Renderer)));
	}

	public record struct Vector3(float x, float y, float z);
	public record struct Quaternion(float x, float y, float z)
	{
		public static Quaternion Euler(float x, float y, float z) => new(x, y, z);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
