// Stand-in for the Unity engine: only the members the scripts call, and the frame loop (Engine) that the host drives. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static Action<string> builder;
		public static bool quit;
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<GameObject> destroyed = new List<GameObject>();
		internal static string nextLevel;
		internal static double time;
		static int frame;

		public static void Load(string level)
		{
			objects.Clear();
			coroutines.Clear();
			nextLevel = null;
			Application.loadedLevelName = level;
			builder(level);
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(m => m.enabled).ToList();
		}

		public static void Frame()
		{
			frame++;
			time = frame * (double)Time.deltaTime;
			Input.down = Input.next;
			Input.next = KeyCode.None;
			bool yeni = true;
			while (yeni)
			{
				yeni = false;
				foreach (MonoBehaviour m in Scripts().Where(m => !m.awoken))
				{
					m.awoken = yeni = true;
					Call(m, "Awake");
					Call(m, "OnEnable");
				}
			}
			foreach (MonoBehaviour m in Scripts().Where(m => m.awoken && !m.started))
			{
				m.started = true;
				Call(m, "Start");
			}
			foreach (string mesaj in new[] { "FixedUpdate", "Update" })
			{
				foreach (MonoBehaviour m in Scripts().Where(m => m.started))
				{
					Call(m, mesaj);
				}
			}
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!c.done && time + 1e-6 >= c.until)
				{
					c.Step();
				}
			}
			foreach (GameObject g in destroyed)
			{
				Remove(g);
			}
			destroyed.Clear();
			coroutines.RemoveAll(c => c.done || !objects.Contains(c.owner.gameObject));
			if (nextLevel != null)
			{
				Load(nextLevel);
			}
		}

		internal static void Remove(GameObject g)
		{
			objects.Remove(g);
			foreach (Transform t in g.transform.children)
			{
				Remove(t.gameObject);
			}
		}

		internal static object Call(MonoBehaviour m, string name, object value = null)
		{
			MethodInfo f = m.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return f == null ? null : f.Invoke(m, BindingFlags.DoNotWrapExceptions, null, f.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}

	class Coroutine
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator routine;
		internal double until;
		internal bool done;

		internal void Step()
		{
			if (!routine.MoveNext())
			{
				done = true;
				return;
			}
			WaitForSeconds w = routine.Current as WaitForSeconds;
			// Waits count frames at the fixed 0.02 s step and ignore Time.timeScale. Unity's
			// WaitForSeconds uses scaled time and stalls while timeScale is 0.
			until = Engine.time + Math.Max(w == null ? 0 : w.seconds, 0.001);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Object
	{
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Unlike Unity, Instantiate here accepts only a GameObject and does not run Awake at
			// once; the copy's scripts wake on the next Frame.
			GameObject kopya = ((GameObject)original).Clone(null);
			kopya.name += "(Clone)";
			kopya.transform.position = position;
			kopya.transform.rotation = rotation;
			return kopya;
		}

		public static void Destroy(Object obj)
		{
			// Only GameObjects can be destroyed here, while Unity also destroys components.
			Engine.destroyed.Add((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// Unlike Unity, SetActive here calls no OnEnable or OnDisable.
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// An undefined tag gives null here, while Unity throws for tags missing from its tag
			// list.
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList())
			{
				// A method name with no receiver is ignored here, while Unity's default
				// SendMessage logs an error.
				Engine.Call(m, methodName, value);
			}
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject g = new GameObject(name) { tag = tag, active = active };
			g.transform.parent = parent;
			g.transform.localPosition = transform.localPosition;
			g.transform.rotation = transform.rotation;
			foreach (Component c in components)
			{
				Component k = c.Copy();
				k.gameObject = g;
				g.components.Add(k);
			}
			foreach (Transform t in transform.children)
			{
				t.gameObject.Clone(g.transform);
			}
			return g;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void StartCoroutine(string methodName)
		{
			Begin(methodName, (IEnumerator)Engine.Call(this, methodName));
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Begin(null, routine);
		}

		void Begin(string name, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, name = name, routine = routine };
			Engine.coroutines.Add(c);
			c.Step();
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in Engine.coroutines.Where(c => c.owner == this && c.name == methodName))
			{
				c.done = true;
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion rotation;
		internal List<Transform> children = new List<Transform>();
		Transform ust;

		public Vector3 position
		{
			// Positions here ignore parent rotation and scale, which Unity applies.
			get { return ust == null ? localPosition : ust.position + localPosition; }
			set { localPosition = ust == null ? value : value - ust.position; }
		}

		public Transform parent
		{
			get { return ust; }
			set
			{
				Vector3 dunya = position;
				if (ust != null)
				{
					ust.children.Remove(this);
				}
				ust = value;
				if (ust != null)
				{
					ust.children.Add(this);
				}
				position = dunya;
			}
		}

		public void Rotate(float x, float y, float z)
		{
			// Rotate adds Euler angles directly and does not wrap them to 0..360, unlike Unity's
			// quaternion rotation.
			rotation.eulerAngles += new Vector3(x, y, z);
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion identity;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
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

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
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
	}

	public class Light : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// isPlaying starts true with no clip and no Play call, while in Unity it stays false until
		/// a sound plays.
		/// </summary>
		public bool isPlaying { get; private set; } = true;

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public enum SystemLanguage { Chinese, Arabic, English, Turkish, Italian, French, Spanish, German, Russian, Unknown }

	public enum KeyCode { None, Escape }

	public static class Time
	{
		/// <summary>
		/// deltaTime never varies and stays 0.02 even when timeScale is 0, while Unity's becomes 0.
		/// </summary>
		public const float deltaTime = 0.02f;
		public static float timeScale = 1;
	}

	public static class Input
	{
		internal static KeyCode down;
		internal static KeyCode next;

		public static bool GetKeyDown(KeyCode key)
		{
			// Only one key can be down per frame here, unlike Unity.
			return key == down;
		}

		public static void Press(KeyCode key)
		{
			next = key;
		}
	}

	public static class Random
	{
		static System.Random zar = new System.Random();

		public static int Range(int min, int max)
		{
			return zar.Next(Math.Min(min, max), Math.Max(min, max));
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Resources
	{
		static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		public static void Add(string path, GameObject prefab)
		{
			Engine.Remove(prefab);
			prefabs[path] = prefab;
		}

		public static Object Load(string path)
		{
			GameObject p;
			return prefabs.TryGetValue(path, out p) ? p : null;
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path) as T;
		}
	}

	public static class PlayerPrefs
	{
		static string dosya = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> degerler = File.Exists(dosya) ? File.ReadAllLines(dosya).Select(s => s.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int v;
			return degerler.TryGetValue(key, out v) ? v : 0;
		}

		public static void SetInt(string key, int value)
		{
			degerler[key] = value;
			File.WriteAllLines(dosya, degerler.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll()
		{
			degerler.Clear();
			File.WriteAllLines(dosya, new string[0]);
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static SystemLanguage systemLanguage
		{
			get
			{
				SystemLanguage dil;
				return Enum.TryParse(CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0], out dil) ? dil : SystemLanguage.Unknown;
			}
		}

		public static void LoadLevel(string name)
		{
			Engine.nextLevel = name;
		}

		public static void LoadLevelAsync(string name)
		{
			Engine.nextLevel = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}
}
