// Stand-in for the Unity engine: only the types and members the game's scripts call, with the
// life cycle they rely on (deferred Awake while a scene is built, Start before the first Update,
// Invoke, coroutines, OnGUI for each GUI event of a frame, Destroy and LoadLevel at the end of
// the frame).
// Engine is the host's side: it registers the scene builder and assets and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public static class Engine
	{
		public static Action<string> SceneBuilder;
		public static string CurrentScene;
		public static List<KeyValuePair<Rect, Texture2D>> Drawn = new List<KeyValuePair<Rect, Texture2D>>();
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyed = new List<Object>();
		internal static bool building;
		internal static string pendingLevel;

		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

		public static void AddAsset(string path, Object asset)
		{
			if (asset is GameObject go)
				foreach (GameObject g in go.Hierarchy())
					objects.Remove(g);
			assets[path] = asset;
		}

		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray())
				go.destroyedFlag = true;
			objects.Clear();
			Drawn.Clear();
			pendingLevel = null;
			CurrentScene = name;
			building = true;
			try { SceneBuilder(name); }
			finally { building = false; }
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					go.Wake();
		}

		/// <summary>
		/// Unity also calls FixedUpdate and LateUpdate every frame; this loop calls only Start,
		/// Update, invokes, coroutines and OnGUI.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Time.frameCount++;
			foreach (MonoBehaviour mb in Live())
				if (!mb.started)
				{
					mb.started = true;
					mb.Call("Start");
				}
			foreach (MonoBehaviour mb in Live())
				if (mb.started)
					mb.Call("Update");
			foreach (MonoBehaviour mb in Behaviours())
				mb.RunInvokes();
			foreach (MonoBehaviour mb in Behaviours())
				mb.StepCoroutines();
			Drawn.Clear();
			// Layout, the mouse's press or release when there is one, then Repaint.
			foreach (EventType type in Input.GuiEvents())
			{
				Event.current = new Event { type = type };
				foreach (MonoBehaviour mb in Live())
					mb.Call("OnGUI");
			}
			foreach (Object o in destroyed.ToArray())
				if (o is GameObject go)
					go.Remove();
			destroyed.Clear();
			if (pendingLevel != null)
				LoadScene(pendingLevel);
			Input.EndFrame();
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray());
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (MonoBehaviour mb in Behaviours())
				if (!mb.gameObject.destroyedFlag && mb.gameObject.activeInHierarchy && mb.enabled && mb.awoken)
					yield return mb;
		}

		internal static MethodInfo FindMethod(Type t, string name, int args)
		{
			for (; t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == args)
						return m;
			return null;
		}
	}

	/// <summary>
	/// Unity overloads == so that a destroyed object equals null. This class does not, so a
	/// reference to a destroyed object stays non-null.
	/// </summary>
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original)
		{
			if (original is GameObject go)
				return go.Clone();
			if (original is Component c)
			{
				GameObject clone = c.gameObject.Clone();
				return clone.components[c.gameObject.components.IndexOf(c)];
			}
			if (original is Texture2D t)
			{
				Texture2D copy = new Texture2D(t.width, t.height);
				copy.SetPixels(t.GetPixels());
				copy.name = t.name;
				return copy;
			}
			throw new NotSupportedException("Instantiate " + original);
		}

		public static void Destroy(Object obj)
		{
			// Unity destroys only the component passed. Here the component's whole GameObject,
			// with its children, goes at the end of the frame.
			if (obj != null)
				Engine.destroyed.Add(obj is Component c ? c.gameObject : obj);
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal List<GameObject> children = new List<GameObject>();
		internal GameObject parentObject;
		internal bool destroyedFlag;
		bool active = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			Add(new Transform());
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (parentObject == null || parentObject.activeInHierarchy); } }

		/// <summary>
		/// Unity also sends OnEnable and OnDisable when an object turns on or off. Here only Awake
		/// runs, once, for scripts not yet awoken.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			if (value && activeInHierarchy && !Engine.building)
				Wake();
		}

		internal void Wake()
		{
			if (!Engine.objects.Contains(this))
				return;
			foreach (GameObject g in Hierarchy())
				if (g.activeInHierarchy)
					foreach (Component c in g.components.ToArray())
						if (c is MonoBehaviour mb && !mb.awoken)
						{
							mb.awoken = true;
							mb.Call("Awake");
						}
		}

		internal IEnumerable<GameObject> Hierarchy()
		{
			yield return this;
			foreach (GameObject child in children.ToArray())
				foreach (GameObject g in child.Hierarchy())
					yield return g;
		}

		T Add<T>(T c) where T : Component
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			T c = Add((T)Activator.CreateInstance(typeof(T), true));
			if (!Engine.building && activeInHierarchy)
				Wake();
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// A message that no component answers is dropped silently, whereas Unity's SendMessage
		/// logs an error when it finds no receiver.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
				c.Call(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				c.Call(methodName, value);
		}

		public static GameObject Find(string path)
		{
			string[] names = path.Split('/');
			foreach (GameObject go in Engine.objects)
			{
				if (!go.activeInHierarchy)
					continue;
				GameObject g = go;
				int i = names.Length - 1;
				while (i >= 0 && g != null && g.name == names[i])
				{
					g = g.parentObject;
					i--;
				}
				if (i < 0)
					return go;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		/// <summary>
		/// A tag that nobody uses gives an empty array here, unlike Unity, which throws for a tag
		/// not defined in its tag list.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}

		internal void Remove()
		{
			foreach (GameObject g in Hierarchy())
			{
				g.destroyedFlag = true;
				Engine.objects.Remove(g);
			}
			if (parentObject != null)
				parentObject.children.Remove(this);
		}

		/// <summary>
		/// Only public fields of value, string or Object types, and arrays or Lists of them, reach
		/// the clone. Unity also copies private [SerializeField] fields and [Serializable] classes.
		/// </summary>
		internal GameObject Clone()
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = CopyTree(map, null);
			clone.name = name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component c && !(c is Transform))
					foreach (FieldInfo f in Serialized(c.GetType()))
						f.SetValue(pair.Value, CopyValue(f.GetValue(c), map));
			if (!Engine.building && clone.activeInHierarchy)
				clone.Wake();
			return clone;
		}

		GameObject CopyTree(Dictionary<Object, Object> map, GameObject parent)
		{
			GameObject g = new GameObject(name);
			g.tag = tag;
			g.active = active;
			map[this] = g;
			map[transform] = g.transform;
			g.transform.localPosition = transform.localPosition;
			g.transform.localScale = transform.localScale;
			g.transform.rotation = transform.rotation;
			g.transform.parent = parent == null ? null : parent.transform;
			foreach (Component c in components.Skip(1))
			{
				Component copy = g.Add((Component)Activator.CreateInstance(c.GetType(), true));
				if (c is Behaviour b)
					((Behaviour)copy).enabled = b.enabled;
				map[c] = copy;
			}
			foreach (GameObject child in children)
				child.CopyTree(map, g);
			return g;
		}

		static IEnumerable<FieldInfo> Serialized(Type t)
		{
			return t.GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => IsSerializable(f.FieldType));
		}

		static bool IsSerializable(Type t)
		{
			if (t.IsArray)
				return IsSerializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
				return IsSerializable(t.GetGenericArguments()[0]);
			return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t);
		}

		static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o)
				return map.TryGetValue(o, out Object mapped) ? mapped : o;
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(CopyValue(array.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					copy.Add(CopyValue(item, map));
				return copy;
			}
			return value;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public new string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		internal object Call(string method, params object[] args)
		{
			MethodInfo m = Engine.FindMethod(GetType(), method, args.Length);
			if (m == null)
				return null;
			try
			{
				object result = m.Invoke(this, args);
				if (result is IEnumerator routine && this is MonoBehaviour mb)
					mb.StartCoroutine(routine);
				return result;
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal int startFrame;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		class Invocation
		{
			public string method;
			public float due;
			public float repeat;
		}
		List<Invocation> invokes = new List<Invocation>();
		List<Coroutine> coroutines = new List<Coroutine>();

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new Invocation { method = methodName, due = Time.time + time, repeat = -1 });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new Invocation { method = methodName, due = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke()
		{
			invokes.Clear();
		}

		public void CancelInvoke(string methodName)
		{
			invokes.RemoveAll(i => i.method == methodName);
		}

		internal void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.due > Time.time + 0.0001f || !invokes.Contains(i) || gameObject.destroyedFlag)
					continue;
				if (i.repeat < 0)
					invokes.Remove(i);
				else
					i.due += Math.Max(i.repeat, 0.0001f);
				Call(i.method);
			}
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine, startFrame = Time.frameCount };
			if (routine.MoveNext())
				coroutines.Add(c);
			return c;
		}

		/// <summary>
		/// Whatever a coroutine yields, it waits exactly one frame here. Unity waits out
		/// WaitForSeconds or a nested coroutine, and stops coroutines when their GameObject is
		/// deactivated, which this loop does not check.
		/// </summary>
		internal void StepCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
				try
				{
					if (c.startFrame < Time.frameCount && !gameObject.destroyedFlag && !c.routine.MoveNext())
						coroutines.Remove(c);
				}
				catch (Exception e)
				{
					coroutines.Remove(c);
					Debug.LogException(e);
				}
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		/// <summary>
		/// Setting parent keeps localPosition and localScale. Unity's parent setter keeps the world
		/// position instead and changes the local values.
		/// </summary>
		public Transform parent
		{
			get { return gameObject.parentObject == null ? null : gameObject.parentObject.transform; }
			set
			{
				if (gameObject.parentObject != null)
					gameObject.parentObject.children.Remove(gameObject);
				gameObject.parentObject = value == null ? null : value.gameObject;
				if (value != null)
					value.gameObject.children.Add(gameObject);
			}
		}

		public Quaternion rotation
		{
			get { return new Quaternion { euler = eulerAngles }; }
			set { eulerAngles = value.euler; }
		}

		/// <summary>
		/// Adds to each Euler angle and wraps the result to 0–360, so 350 plus 20 gives 10. Unity
		/// turns by a quaternion, which differs once more than one axis moves.
		/// </summary>
		public void Rotate(Vector3 angles)
		{
			eulerAngles = new Vector3(Wrap(eulerAngles.x + angles.x), Wrap(eulerAngles.y + angles.y), Wrap(eulerAngles.z + angles.z));
		}

		static float Wrap(float angle)
		{
			angle %= 360f;
			return angle < 0 ? angle + 360f : angle;
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Texture : Object
	{
	}

	public enum TextureFormat
	{
		ARGB32
	}

	public class Texture2D : Texture
	{
		Color[] pixels;
		public int width { get; private set; }
		public int height { get; private set; }

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
		{
		}

		/// <summary>
		/// Out-of-range coordinates clamp to the edge whatever the wrap mode, whereas Unity repeats
		/// them under its default Repeat mode.
		/// </summary>
		public Color GetPixel(int x, int y)
		{
			return pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)];
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < width && y < height)
				pixels[y * width + x] = color;
		}

		public Color[] GetPixels()
		{
			return (Color[])pixels.Clone();
		}

		public void SetPixels(Color[] colors)
		{
			pixels = (Color[])colors.Clone();
		}

		public Color32[] GetPixels32()
		{
			return pixels.Select(c => (Color32)c).ToArray();
		}

		public void SetPixels32(Color32[] colors)
		{
			pixels = colors.Select(c => (Color)c).ToArray();
		}

		/// <summary>
		/// Does nothing. In Unity this uploads the pixels to the GPU, while GUI.DrawTexture in this
		/// stub keeps the texture itself, so its pixels count without Apply.
		/// </summary>
		public void Apply()
		{
		}
	}

	public class TextAsset : Object
	{
		public string text { get; private set; }

		public TextAsset(string text)
		{
			this.text = text;
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Only .xml text and .png images are read from disk. Unity also loads .txt, .json and
		/// .bytes files as TextAssets, and other image formats as textures.
		/// </summary>
		public static Object Load(string path)
		{
			if (Engine.assets.TryGetValue(path, out Object asset))
				return asset;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string name = Path.GetFileName(path);
			if (File.Exists(file + ".xml"))
				return new TextAsset(File.ReadAllText(file + ".xml")) { name = name };
			if (!File.Exists(file + ".png"))
				return null;
			StbImageSharp.ImageResult image = StbImageSharp.ImageResult.FromMemory(File.ReadAllBytes(file + ".png"), StbImageSharp.ColorComponents.RedGreenBlueAlpha);
			Texture2D texture = new Texture2D(image.Width, image.Height) { name = name };
			for (int y = 0; y < image.Height; y++)
				for (int x = 0; x < image.Width; x++)
				{
					int i = ((image.Height - 1 - y) * image.Width + x) * 4;
					texture.SetPixel(x, y, new Color32(image.Data[i], image.Data[i + 1], image.Data[i + 2], image.Data[i + 3]));
				}
			return texture;
		}
	}

	public enum RuntimePlatform
	{
		Android
	}

	public static class Application
	{
		/// <summary>
		/// Always Android, whatever machine runs it.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		// As on Android: the package file, which holds the Resources and can't be written into.
		public static string dataPath { get { return AppContext.BaseDirectory + "base.apk"; } }
		// The app's own writable folder; it outlives a run, as on a device.
		public static string persistentDataPath { get { return AppContext.BaseDirectory + "persistent"; } }

		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}
	}

	// Kept in one file beside persistent/, so they outlive a run, as on a device.
	public static class PlayerPrefs
	{
		static readonly string path = AppContext.BaseDirectory + "playerprefs.json";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					if (File.Exists(path))
						foreach (var pair in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)))
							values[pair.Key] = pair.Value.ValueKind == JsonValueKind.Number ? pair.Value.GetInt32() : pair.Value.GetString();
				}
				return values;
			}
		}

		/// <summary>
		/// Every change rewrites the whole file, whereas Unity keeps changes in memory and writes
		/// them on quit or on PlayerPrefs.Save.
		/// </summary>
		static void Set(string key, object value)
		{
			Values[key] = value;
			File.WriteAllText(path, JsonSerializer.Serialize(values));
		}

		public static int GetInt(string key)
		{
			return Values.TryGetValue(key, out object value) && value is int i ? i : 0;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static string GetString(string key)
		{
			return Values.TryGetValue(key, out object value) && value is string s ? s : "";
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		public static void DeleteAll()
		{
			values = new Dictionary<string, object>();
			File.Delete(path);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static int frameCount;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1136 by 640, whereas Unity reports the real screen size.
		/// </summary>
		public static int width = 1136;
		public static int height = 640;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		static bool held, down, up, key;

		public static bool anyKeyDown { get { return key || down; } }

		/// <summary>
		/// The button number is ignored and all buttons share one state; in Unity, buttons 0, 1 and
		/// 2 are separate.
		/// </summary>
		public static bool GetMouseButton(int button)
		{
			return held;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return up;
		}

		public static void SetMouseButton(bool pressed)
		{
			down = pressed && !held;
			up = !pressed && held;
			held = pressed;
		}

		public static void PressKey()
		{
			key = true;
		}

		internal static IEnumerable<EventType> GuiEvents()
		{
			yield return EventType.Layout;
			if (down)
				yield return EventType.MouseDown;
			if (up)
				yield return EventType.MouseUp;
			yield return EventType.Repaint;
		}

		internal static void EndFrame()
		{
			down = up = key = false;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}

		// As in Unity, an exception in a script is logged and the frame goes on.
		public static void LogException(Exception exception)
		{
			Console.WriteLine("Exception: " + exception);
		}
	}

	public static class SystemInfo
	{
		/// <summary>
		/// The machine's name stands in for Unity's per-device identifier.
		/// </summary>
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
	}

	public enum EventType { MouseDown, MouseUp, Repaint, Layout }

	public class Event
	{
		public static Event current;
		public EventType type;
	}

	// As in Unity, only what is drawn in the Repaint event shows.
	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image)
		{
			if (Event.current.type == EventType.Repaint)
				Engine.Drawn.Add(new KeyValuePair<Rect, Texture2D>(position, image as Texture2D));
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return max <= min ? min : random.Next(min, max);
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static int Clamp(int value, int min, int max) { return value < min ? min : value > max ? max : value; }
		public static float Clamp01(float value) { return Clamp(value, 0f, 1f); }
		public static float Min(float a, float b) { return Math.Min(a, b); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Round(float f) { return (float)Math.Round(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
	}

	public struct Vector2
	{
		public float x, y;
		public static Vector2 zero { get { return new Vector2(0, 0); } }

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float sqrMagnitude { get { return x * x + y * y; } }
		public float magnitude { get { return Mathf.Sqrt(sqrMagnitude); } }
		public static float Dot(Vector2 a, Vector2 b) { return a.x * b.x + a.y * b.y; }
		public static float Distance(Vector2 a, Vector2 b) { return (a - b).magnitude; }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static bool operator ==(Vector2 a, Vector2 b) { return (a - b).sqrMagnitude < 1e-10f; }
		public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public override bool Equals(object other) { return other is Vector2 v && this == v; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode(); }
		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return Mathf.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector3 v && this == v; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		internal Vector3 euler;
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color Lerp(Color a, Color b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }
		public static Color operator +(Color a, Color b) { return new Color(a.r + b.r, a.g + b.g, a.b + b.b, a.a + b.a); }
		public static Color operator -(Color a, Color b) { return new Color(a.r - b.r, a.g - b.g, a.b - b.b, a.a - b.a); }
		public static Color operator *(Color a, float d) { return new Color(a.r * d, a.g * d, a.b * d, a.a * d); }
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
		public static implicit operator Color32(Color c) { return new Color32(Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a)); }
		static byte Byte(float f) { return (byte)Mathf.RoundToInt(Mathf.Clamp01(f) * 255f); }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	/// <summary>
	/// The attribute has no effect here, whereas Unity adds the required component when the script
	/// is added.
	/// </summary>
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}

	public class ExecuteInEditMode : Attribute
	{
	}
}
