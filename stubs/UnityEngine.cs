// Stand-in for the Unity engine: only the members that src/ calls.
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public static List<(Object obj, float at)> doomed = new();

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name);
			foreach (var c in original.components.Skip(1))
				copy.Add((Component)c.MemberwiseClone());
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj, float t = 0f) => doomed.Add((obj, Time.time + t));
		public static T FindObjectOfType<T>() => GameObject.scene.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new();
		public List<Component> components = new();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public static GameObject Find(string name) => scene.Find(g => g.name == name);
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type) => Add((Component)Activator.CreateInstance(type));

		internal Component Add(Component c)
		{
			c.name = name;
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public void SendMessage(string method, object value = null)
		{
			// A method that no component has is skipped silently here; Unity logs an error by
			// default.
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, value == null ? null : new[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() => GetComponent<T>() ?? transform.children.Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Console.WriteLine(message);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new(N.Quaternion.Identity);
		internal List<Transform> children = new();
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 up => rotation * Vector3.up;
		public Vector3 right => rotation * new Vector3(1, 0, 0);
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public void LookAt(Transform target, Vector3 worldUp) => rotation = Quaternion.LookRotation(target.position - position, worldUp);
		public Transform Find(string name) => children.Find(c => c.name == name);
		/// <summary>
		/// Only adds to the new parent's list; Unity also takes the child off its old parent.
		/// </summary>
		public void SetParent(Transform parent) => parent.children.Add(this);
	}

	public struct Vector3(float x, float y, float z)
	{
		public float x = x, y = y, z = z;
		internal N.Vector3 n => new(x, y, z);
		public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
		public static Vector3 zero => new();
		public static Vector3 forward => new(0, 0, 1);
		public static Vector3 up => new(0, 1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => a.n + b.n;
		public static Vector3 operator -(Vector3 a, Vector3 b) => a.n - b.n;
		public static Vector3 operator -(Vector3 a) => -a.n;
		public static Vector3 operator *(Vector3 a, float d) => a.n * d;
		public static Vector3 operator *(Quaternion q, Vector3 v) => N.Vector3.Transform(v.n, q.q);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => N.Vector3.Lerp(a.n, b.n, t);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion(N.Quaternion q)
	{
		internal N.Quaternion q = q;
		public static Quaternion LookRotation(Vector3 forward) => LookRotation(forward, Vector3.up);

		// Up along z when upwards lies on forward's line.
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			if (forward.n == N.Vector3.Zero)
				return new(N.Quaternion.Identity);
			var up = N.Vector3.Cross(upwards.n, forward.n) == N.Vector3.Zero ? N.Vector3.UnitZ : upwards.n;
			return new(N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(N.Vector3.Zero, -forward.n, up)));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new(N.Quaternion.Slerp(a.q, b.q, t));
	}

	public static class Time
	{
		public static float deltaTime = 0.02f, fixedDeltaTime = 0.02f, time;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		/// <summary>
		/// Draws nothing, unlike Unity, which shows the line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public struct Color
	{
		public static Color green;
	}

	public struct Ray(Vector3 origin, Vector3 direction)
	{
		public Vector3 origin = origin, direction = N.Vector3.Normalize(direction.n);
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public class Collider : Component
	{
		public float radius = 1;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default;
			var best = float.MaxValue;
			foreach (var c in GameObject.scene.Select(g => g.GetComponent<Collider>()).Where(c => c != null))
			{
				var o = (c.transform.position - ray.origin).n;
				var along = N.Vector3.Dot(o, ray.direction.n);
				var t = along - MathF.Sqrt(c.radius * c.radius - o.LengthSquared() + along * along);
				if (t > 0 && t < best)
				{
					best = t;
					hit = new RaycastHit { point = ray.origin + ray.direction * t, collider = c };
				}
			}
			return hit.collider != null;
		}
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// Nothing here moves the body by its velocity or spin, unlike Unity's physics step.
		/// </summary>
		public Vector3 velocity, angularVelocity;
		public void AddForce(Vector3 force) => velocity += force * Time.fixedDeltaTime;
		public void AddTorque(Vector3 torque) => angularVelocity += torque * Time.fixedDeltaTime;
	}

	public class CharacterController : Component
	{
		public void Move(Vector3 motion) => transform.position += motion;
	}

	public class LineRenderer : Component
	{
		public Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) => positions[index] = position;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		/// <summary>
		/// Only stores the clip and plays nothing; Unity's PlayOneShot leaves clip unchanged.
		/// </summary>
		public void PlayOneShot(AudioClip clip) => this.clip = clip;
	}

	// key=value lines in the working directory's PlayerPrefs.txt, written at each SetInt.
	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, int> Read() => File.Exists(path) ? File.ReadLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();
		public static bool HasKey(string key) => Read().ContainsKey(key);
		public static int GetInt(string key) => Read().GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			var prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static void Save() { }
	}

	public class WWWForm
	{
		internal Dictionary<string, string> fields = new();
		public void AddField(string name, string value) => fields[name] = value;
	}

	public class WWW
	{
		static readonly HttpClient http = new();
		public WWW(string url, WWWForm form) => http.PostAsync(url, new FormUrlEncodedContent(form.fields));
	}

	public class AndroidJavaObject { }
}

namespace UnityEngine.UI
{
	public class Slider : Behaviour { }
	public class Image : Behaviour { }

	public class Text : Behaviour
	{
		public string text;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		static Dictionary<string, float> axes = new();
		public static float GetAxis(string name) => axes.GetValueOrDefault(name);
		public static void SetAxis(string name, float value) => axes[name] = value;
	}
}

namespace UnityStandardAssets.Vehicles.Aeroplane { }
