// Stand-in for the Unity engine: only the members that src/ and the example host call, doing that
// small work for real. No renderer, physics or audio output; sounds, level loads and URLs are printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI {}
namespace UnityEngine.SceneManagement {}

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public bool destroyed;

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Only a GameObject can be copied here; any other original fails this cast, unlike
			// Unity, which clones any Object. Components are shallow copies and child objects are
			// not copied.
			GameObject source = (GameObject)(Object)original;
			GameObject copy = new GameObject(source.name + " (Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Skip(1))
				copy.Attach(c.Copy());
			return (T)(Object)copy;
		}

		public static void Destroy(Object obj)
		{
			// Destruction happens at once here, unlike Unity, which delays it to the end of the
			// frame; a destroyed component is only flagged and stays on its object.
			obj.destroyed = true;
			GameObject.scene.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		/// <summary>Every live object of the loaded scene, for the host to run.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		public readonly List<Component> components = new List<Component>();
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component AddComponent(Type type) { return Attach((Component)Activator.CreateInstance(type)); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>Calls the method of that name, private or public, on each component.</summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
			{
				// A name that no component has is silently ignored, unlike Unity, which reports an
				// error for a message with no receiver.
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (m != null)
					m.Invoke(c, null);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		internal Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor;
		public float fieldOfView = 60;

		/// <summary>A ray from the camera's position through a screen point (pixels from the bottom left).</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float h = (float)Math.Tan(fieldOfView * Math.PI / 360);
			Vector3 d = new Vector3((2 * position.x / Screen.width - 1) * h * Screen.width / Screen.height, (2 * position.y / Screen.height - 1) * h, 1);
			return new Ray(transform.position, transform.rotation * d);
		}
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			if (enabled)
				Console.WriteLine("sound " + clip.name);
		}
	}

	public class Collider : Behaviour {}
	public class BoxCollider : Collider {}
	public class CharacterController : Collider {}

	public class Rigidbody : Component
	{
		/// <summary>The force added so far; nothing simulates it.</summary>
		public Vector3 force;
		public void AddForce(Vector3 f) { force = force + f; }
	}

	public class Renderer : Component { public Material material = new Material(); }
	public class Material : Object { public Color color = new Color(1, 1, 1, 1); }
	public class Texture2D : Object {}
	public class AudioClip : Object {}
	public class GUISkin : Object {}

	public enum TextAnchor { UpperCenter }
	public enum ScaleMode { ScaleToFit }
	public enum KeyCode { Mouse0 }
	public class HideInInspector : Attribute {}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 up { get { return new Vector2(0, 1); } }
		public static Vector2 operator *(Vector2 v, float f) { return new Vector2(v.x * f, v.y * f); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }

		/// <summary>Turns the direction by the angle between the two and moves the length between theirs.</summary>
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			float ma = a.magnitude, mb = b.magnitude, length = ma + (mb - ma) * t;
			if (ma < 1e-6f || mb < 1e-6f)
				return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
			a = a * (1 / ma);
			b = b * (1 / mb);
			double angle = Math.Acos(Math.Clamp(a.x * b.x + a.y * b.y + a.z * b.z, -1, 1));
			if (angle < 1e-4)
				return a * length;
			float wa = (float)(Math.Sin((1 - t) * angle) / Math.Sin(angle)), wb = (float)(Math.Sin(t * angle) / Math.Sin(angle));
			return (a * wa + b * wb) * length;
		}

		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>Degrees about z, then x, then y, as the engine turns them.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
		}

		static Quaternion Axis(float x, float y, float z, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(x * s, y * s, z * s, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			a = a.Normalized();
			b = b.Normalized();
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0)
			{
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
				dot = -dot;
			}
			double angle = Math.Acos(Math.Min(dot, 1));
			float wa = 1 - t, wb = t;
			if (angle > 1e-4)
			{
				wa = (float)(Math.Sin((1 - t) * angle) / Math.Sin(angle));
				wb = (float)(Math.Sin(t * angle) / Math.Sin(angle));
			}
			return new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb).Normalized();
		}

		Quaternion Normalized()
		{
			float m = (float)Math.Sqrt(x * x + y * y + z * z + w * w);
			return new Quaternion(x / m, y / m, z / m, w / m);
		}

		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F3}, {1:F3}, {2:F3}, {3:F3})", x, y, z, w); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1, 0, 0, 1); } }

		public static Color Lerp(Color from, Color to, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}

		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction * (1 / direction.magnitude);
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();
		/// <summary>min..max-1; min when max &lt;= min.</summary>
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
	}

	/// <summary>Frame state: the host sets it before each frame.</summary>
	public static class Time { public static float deltaTime; }
	/// <summary>
	/// Fixed at 1080 by 1920 pixels, unlike Unity, where these follow the real screen or window.
	/// </summary>
	public static class Screen { public static int width = 1080, height = 1920; }

	public static class Input
	{
		public static Vector3 mousePosition;
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public static class RenderSettings { public static Color fogColor; }

	public static class Debug
	{
		/// <summary>
		/// Draws nothing, unlike Unity, which shows the ray in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) {}
	}

	public enum EventType { Repaint }

	/// <summary>The GUI event being handled: the host sends OnGUI once a frame, as its repaint.</summary>
	public class Event
	{
		/// <summary>
		/// Always a repaint here, unlike Unity, where OnGUI also runs for layout and input events.
		/// </summary>
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public static class GUI
	{
		public static GUISkin skin;
		/// <summary>The textures drawn since the host last cleared it, in order.</summary>
		public static readonly List<Texture2D> drawn = new List<Texture2D>();

		public static void DrawTexture(Rect position, Texture2D image) { drawn.Add(image); }
		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode) { drawn.Add(image); }
		/// <summary>Nothing is clipped, and no button stands in a group.</summary>
		public static void BeginGroup(Rect position) {}
		public static void EndGroup() {}

		/// <summary>True in the frame of a click whose point (from the top, as GUI counts) lies in the rect.</summary>
		public static bool Button(Rect position, Texture2D image)
		{
			drawn.Add(image);
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return Input.GetKeyDown(KeyCode.Mouse0) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}
	}

	/// <summary>Saved values, kept for the whole run.</summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>();
		public static int GetInt(string key) { object v; return saved.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return saved.TryGetValue(key, out v) && v is float ? (float)v : 0; }
		public static void SetInt(string key, int value) { saved[key] = value; }
		public static void SetFloat(string key, float value) { saved[key] = value; }
		public static void DeleteAll() { saved.Clear(); }
	}

	public static class Application
	{
		/// <summary>The level asked for, which the host loads after the frame.</summary>
		public static string levelToLoad;

		public static void LoadLevel(string name)
		{
			Console.WriteLine("load level " + name);
			levelToLoad = name;
		}

		/// <summary>
		/// Only prints, unlike Unity, which ends the player; the host keeps reading commands.
		/// </summary>
		public static void Quit() { Console.WriteLine("quit"); }
		public static void OpenURL(string url) { Console.WriteLine("open url " + url); }
	}
}
