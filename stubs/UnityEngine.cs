// Stands in for the Unity engine, which does not run here: the scene is a list of plain objects, and nothing is drawn.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object {
	/// <summary>
	/// Copies only the name and position, dropping components and rotation; Unity clones the whole
	/// object.
	/// </summary>
	public static Object Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
		var copy = new GameObject(original.name);
		copy.transform.position = position;
		return copy;
	}

	/// <summary>
	/// Removes the object at once; Unity destroys it at the end of the frame.
	/// </summary>
	public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
}

public class MonoBehaviour : Object {
	public Transform transform;
}

public class GameObject : Object {
	public static List<GameObject> scene = [];
	public string name;
	public Transform transform = new();
	public Renderer renderer = new();
	MonoBehaviour script;

	public GameObject(string name) {
		this.name = name;
		scene.Add(this);
	}

	public static GameObject Find(string name) => scene.Find(obj => obj.name == name);

	public T AddComponent<T>() where T : MonoBehaviour, new() {
		var component = new T { transform = transform };
		script = component;
		return component;
	}

	public void SendMessage(string methodName) {
		script?.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
	}
}

public class Transform {
	public Vector3 position;
	public Vector3 forward = new(0, 0, 1);
}

public class Renderer {
	public Material material = new();
}

public class Material {
	public Color color;
}

public record struct Color(float r, float g, float b);

public record struct Vector3(float x, float y, float z) {
	public static Vector3 operator *(Vector3 vector, float factor) => new(vector.x * factor, vector.y * factor, vector.z * factor);
}

public struct Quaternion {
	public static Quaternion Euler(float x, float y, float z) => new();
}

public struct RaycastHit {
}

public enum KeyCode { Space, UpArrow, DownArrow }

public static class Input {
	public static List<string> keys = [];
	public static bool GetKey(KeyCode key) => keys.Contains(key.ToString());
	/// <summary>
	/// True on every frame the key is held; Unity's is true only on the frame it is pressed.
	/// </summary>
	public static bool GetKeyDown(KeyCode key) => GetKey(key);
}

public static class Random {
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Physics {
	public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
		hitInfo = new();
		float length = System.MathF.Sqrt(Dot(direction, direction));
		return GameObject.scene.Exists(obj => {
			var position = obj.transform.position;
			var offset = new Vector3(position.x - origin.x, position.y - origin.y, position.z - origin.z);
			float along = Dot(offset, direction) / length;
			return along > 0 && along <= maxDistance && Dot(offset, offset) - along * along <= radius * radius;
		});
	}

	static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
}

public static class Application {
	public static string loadedLevelName;
	public static void LoadLevel(string name) => loadedLevelName = name;
}
