// Stand-in for the Unity engine, written from what the game's scripts in src/ call; it is not the
// engine's code. It keeps one scene in memory and plays it frame by frame with Engine.Frame. It has
// no physics of its own: the scene's code delivers contacts with SendMessage, as the engine's physics
// would, and a Rigidbody's velocity moves its transform.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    /// <summary>Plays the scene: one call, one frame.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, double due, float rate)> invokes = new();
        internal static readonly List<(Object obj, double due)> destroys = new();
        internal static double now;
        const double Early = 1e-4;

        /// <summary>Awake, Start, velocities (the physics step), Update, LateUpdate, due Invokes, then due Destroys.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            Each(b => b.Wake());
            Each(b => { if (!b.started) { b.started = true; b.Call("Start"); } });
            foreach (var c in scene.Where(g => g.activeSelf).SelectMany(g => g.components).ToList()) c.Move(Time.deltaTime);
            Each(b => b.Call("Update"));
            Each(b => b.Call("LateUpdate"));
            for (int i; (i = invokes.FindIndex(c => c.due <= now + Early)) >= 0;)
            {
                var call = invokes[i];
                invokes.RemoveAt(i);
                if (call.target == null) continue;
                if (call.rate > 0) invokes.Add(call with { due = call.due + call.rate });
                if (call.target.gameObject.activeSelf) call.target.Call(call.method);
            }
            var due = destroys.FindAll(d => d.due <= now + Early);
            destroys.RemoveAll(due.Contains);
            foreach (var (obj, _) in due)
            {
                obj.destroyed = true;
                if (obj is GameObject g) scene.Remove(g);
            }
        }

        static void Each(Action<MonoBehaviour> act)
        {
            foreach (var b in scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
                if (b.gameObject.activeSelf && b != null && b.enabled) act(b);
        }

        internal static void Clear()
        {
            scene.ForEach(g => g.destroyed = true);
            scene.Clear();
            invokes.Clear();
            destroys.Clear();
        }
    }

    public class Object
    {
        internal bool destroyed;
        public string name { get; set; }
        internal virtual bool Gone => destroyed;

        static bool Lost(Object o) => o is null || o.Gone;

        /// <summary>A destroyed object equals null, as in the engine.</summary>
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (Lost(a) && Lost(b));

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => base.Equals(other);

        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj, float t = 0f)
        {
            if (!Lost(obj)) Engine.destroys.Add((obj, Engine.now + t));
        }

        /// <summary>The active objects of the scene of that type, components included.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object =>
            Engine.scene.Where(g => g.activeSelf).SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();

        /// <summary>An active copy: each component copied field by field, then its Awake run.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // Components are copied shallowly by MemberwiseClone, so a copy's fields that point at
            // its original's own components still point there, whereas Unity remaps such
            // references to the copy.
            foreach (var c in original.components) copy.Attach(c.Clone());
            // Only Awake runs on the copy here; Unity also calls OnEnable on an active copy right
            // away.
            foreach (var b in copy.components.OfType<MonoBehaviour>()) b.Wake();
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Any tag gives null here when no active object carries it, unlike Unity, which throws for
        /// a tag not defined in the project.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.activeSelf && g.tag == tag);

        /// <summary>Calls the method, private ones too, on each script of an active object.</summary>
        public void SendMessage(string methodName, object value)
        {
            // A message with no matching method is dropped silently here, whereas Unity's
            // SendMessage by default logs an error that the message has no receiver.
            if (this != null && activeSelf)
                foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal override bool Gone => destroyed || gameObject.Gone;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component Clone() => (Component)MemberwiseClone();

        internal virtual void Move(float deltaTime) { }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Vector3 forward
        {
            get => rotation * Vector3.forward;
            set => rotation = Quaternion.LookRotation(value);
        }

        public void LookAt(Vector3 worldPosition) => forward = worldPosition - position;
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override Component Clone()
        {
            var copy = (MonoBehaviour)base.Clone();
            copy.awoken = copy.started = false;
            return copy;
        }

        internal void Wake()
        {
            if (awoken) return;
            awoken = true;
            Call("Awake");
        }

        internal void Call(string method, object arg = null)
        {
            var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add((this, methodName, Engine.now + time, repeatRate));

        public static void print(object message) => Debug.Log(message);
    }

    public static class Time
    {
        /// <summary>The frame's length times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static float time => (float)Engine.now;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL: " + url);

        /// <summary>
        /// Only prints here, and the process keeps running, unlike a built Unity player, which
        /// closes.
        /// </summary>
        public static void Quit() => Console.WriteLine("Application.Quit: the game quits");
    }

    /// <summary>Kept in memory for the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);

        public static void SetInt(string key, int value) => ints[key] = value;

        public static void DeleteAll() => ints.Clear();
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>The maximum is excluded.</summary>
        public static int Range(int min, int max) => generator.Next(min, max);

        /// <summary>
        /// The maximum is never returned here, since NextDouble stays below 1; Unity's float Range
        /// includes its maximum.
        /// </summary>
        public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
    }

    public static class Mathf
    {
        public const float Rad2Deg = 180f / MathF.PI;
        public const float Deg2Rad = MathF.PI / 180f;

        public static float Atan2(float y, float x) => MathF.Atan2(y, x);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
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

        public static Vector3 forward => new Vector3(0, 0, 1);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var delta = target - current;
            float distance = delta.magnitude;
            return distance <= maxDistanceDelta ? target : current + delta * (maxDistanceDelta / distance);
        }

        /// <summary>A critically damped spring that reaches the target in about smoothTime.</summary>
        public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
        {
            // Unity's SmoothDamp also caps the speed and keeps the spring from passing the target;
            // this one does neither.
            float omega = 2f / smoothTime, t = Time.deltaTime, decay = MathF.Exp(-omega * t);
            Vector3 offset = current - target, k = currentVelocity + offset * omega;
            currentVelocity = (currentVelocity - k * (omega * t)) * decay;
            return target + (offset + k * t) * decay;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        /// <summary>Degrees about z, then x, then y.</summary>
        public static Quaternion Euler(float x, float y, float z) => Axis(new Vector3(0, 1, 0), y) * Axis(new Vector3(1, 0, 0), x) * Axis(new Vector3(0, 0, 1), z);

        static Quaternion Axis(Vector3 axis, float degrees)
        {
            float half = degrees * Mathf.Deg2Rad / 2, s = MathF.Sin(half);
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, MathF.Cos(half));
        }

        /// <summary>Turns Vector3.forward onto the given direction, keeping up upward.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            float length = forward.magnitude;
            if (length == 0) return identity;
            return Euler(-MathF.Asin(forward.y / length) * Mathf.Rad2Deg, MathF.Atan2(forward.x, forward.z) * Mathf.Rad2Deg, 0);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.x, q.y, q.z);
            var t = Vector3.Cross(u, v) * 2;
            return v + t * q.w + Vector3.Cross(u, t);
        }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> values = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => values[name] = value;

        /// <summary>
        /// A trigger here stays true until it is set false, whereas Unity resets a trigger once a
        /// transition consumes it.
        /// </summary>
        public void SetTrigger(string name) => values[name] = true;

        public bool GetBool(string name) => values.GetValueOrDefault(name);

        internal override Component Clone()
        {
            var copy = (Animator)base.Clone();
            copy.values = new Dictionary<string, bool>(values);
            return copy;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }

        /// <summary>
        /// Only velocity moves the body here, with no gravity, drag or collision, unlike Unity's
        /// Rigidbody2D, which applies gravity by default.
        /// </summary>
        internal override void Move(float deltaTime) => transform.position += (Vector3)velocity * deltaTime;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }

        internal override void Move(float deltaTime) => transform.position += velocity * deltaTime;
    }

    public class Collider2D : Behaviour
    {
    }

    /// <summary>What the physics hands to OnCollisionEnter2D and OnCollisionExit2D.</summary>
    public class Collision2D
    {
        public Collision2D(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
    }

    /// <summary>What the physics hands to OnCollisionEnter.</summary>
    public class Collision
    {
        public Collision(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip, float volumeScale) => Console.WriteLine($"AudioSource.PlayOneShot: {clip?.name} at volume {volumeScale}");
    }

    public class Material : Object
    {
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public class Camera : Behaviour
    {
    }

    public class TextMesh : Component
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        /// <summary>Empties the scene and makes the named one active.</summary>
        public static void LoadScene(string sceneName)
        {
            // The old objects go at once and nothing of the named scene is built, whereas Unity
            // finishes the load in the next frame and creates that scene's objects.
            Engine.Clear();
            active = new Scene { name = sceneName };
        }
    }
}

namespace UnityEngine.AI
{
    /// <summary>Heads straight for its destination; there is no navigation mesh.</summary>
    public class NavMeshAgent : Behaviour
    {
        Vector3? destination;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }

        internal override void Move(float deltaTime)
        {
            // Speed is fixed at 3.5 units a second with no acceleration, unlike Unity's agent,
            // whose speed and acceleration can be set.
            if (destination is Vector3 target) transform.position = Vector3.MoveTowards(transform.position, target, 3.5f * deltaTime);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
    }
}
