// Stands in for the Unity engine, which no registry serves: game objects and their components,
// meshes and the raycast against mesh colliders, and the scene loading that the start program does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		// The objects of the loaded scene, in the order they were made
		internal static List<GameObject> all = new List<GameObject>();

		List<Component> components = new List<Component>();
		public string name;
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour)
				(component as MonoBehaviour).Send("Awake");
			return component;
		}

		// Every component of type T on the active objects, as they stand now
		internal static List<T> FindAll<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject o in all.ToArray())
				if (o.activeSelf)
					foreach (Component c in o.components)
						if (c is T)
							found.Add((T)c);
			return found;
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		// Calls the message by name, as Unity does, and prints what it throws as Unity's console does
		internal void Send(string message)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				if (method != null)
					method.Invoke(this, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 forward = new Vector3(0, 0, 1);
	}

	public class Camera : Component
	{
		// The stand-in knows no projection: every viewport point looks along the camera's forward
		public Ray ViewportPointToRay(Vector3 position)
		{
			return new Ray(transform.position, transform.forward);
		}
	}

	public class Texture
	{
		public string name;
	}

	public class Material
	{
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public Texture mainTexture { get { return GetTexture("_MainTex"); } }

		public void SetTexture(string propertyName, Texture texture)
		{
			textures[propertyName] = texture;
		}

		public Texture GetTexture(string propertyName)
		{
			Texture texture;
			textures.TryGetValue(propertyName, out texture);
			return texture;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer {}

	public class Mesh
	{
		public Vector3[] vertices = new Vector3[0];
		public int[] triangles = new int[0];
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class MeshCollider : Component
	{
		public Mesh sharedMesh;
	}

	public static class Physics
	{
		// The nearest front face of any active mesh collider that the ray meets within the distance
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			foreach (MeshCollider collider in GameObject.FindAll<MeshCollider>())
			{
				if (collider.sharedMesh == null)
					continue;
				Vector3[] v = collider.sharedMesh.vertices;
				int[] t = collider.sharedMesh.triangles;
				for (int i = 0; i + 2 < t.Length; i += 3)
				{
					Vector3 a = v[t[i]] + collider.transform.position;
					Vector3 b = v[t[i + 1]] + collider.transform.position;
					Vector3 c = v[t[i + 2]] + collider.transform.position;
					Vector3 normal = Vector3.Cross(b - a, c - a);
					float facing = Vector3.Dot(normal, ray.direction);
					if (facing >= 0)
						continue;
					float along = Vector3.Dot(normal, a - ray.origin) / facing;
					Vector3 point = ray.origin + ray.direction * along;
					if (along < 0 || along > distance
						|| Vector3.Dot(Vector3.Cross(b - a, point - a), normal) < 0
						|| Vector3.Dot(Vector3.Cross(c - b, point - b), normal) < 0
						|| Vector3.Dot(Vector3.Cross(a - c, point - c), normal) < 0)
						continue;
					distance = along;
					hitInfo.point = point;
					hitInfo.normal = normal.normalized;
					hitInfo.transform = collider.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public static class Debug
	{
		// Unity draws it in the editor's scene view only, which the stand-in has not
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) {}
		public static void LogException(Exception exception) { Console.WriteLine(exception); }
	}

	public static class Application
	{
		// The start program loads it after the frame, ending the current scene's objects
		internal static string levelToLoad;

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class MultilineAttribute : Attribute {}
}
