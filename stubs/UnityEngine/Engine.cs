// Stand-in for the Unity engine's player loop, with Time, Input, Camera, Application, Debug,
// PlayerPrefs (in memory) and Resources (the placeholder files beside the assembly).
// Engine is the host's part: Reset empties the scene, Step and Run advance frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Func<float, bool>> fades = new List<Func<float, bool>>();
        internal static readonly List<(Object target, double at)> destroyQueue = new List<(Object, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static double now;
        internal static int frame;
        internal static string pendingLevel;

        internal sealed class Invocation
        {
            internal readonly MonoBehaviour owner;
            internal readonly string methodName;
            internal readonly float repeatRate;
            internal double due;

            internal Invocation(MonoBehaviour owner, string methodName, double due, float repeatRate)
            {
                this.owner = owner;
                this.methodName = methodName;
                this.due = due;
                this.repeatRate = repeatRate;
            }
        }

        /// <summary>Unloads everything and starts an empty scene at time 0.</summary>
        public static void Reset()
        {
            Unload();
            now = 0;
            frame = 0;
            pendingLevel = null;
            Application.loadedLevelName = "";
        }

        /// <summary>Runs frames of dt seconds until the given time has passed.</summary>
        public static void Run(float seconds, float dt = 0.02f)
        {
            double end = now + seconds - 1e-6;
            while (now < end) Step(dt);
        }

        /// <summary>One frame: Start, Update, due invokes, coroutines, fades, LateUpdate, then
        /// the end of the frame (destroys, a pending level load).</summary>
        public static void Step(float dt = 0.02f)
        {
            frame++;
            now += dt;
            foreach (var b in Live().Where(b => !b.started).ToList())
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in Live().Where(b => b.started).ToList()) Call(b, "Update");
            foreach (var invocation in invokes.Where(i => now >= i.due - 1e-6).OrderBy(i => i.due).ToList())
            {
                if (!invokes.Contains(invocation)) continue;
                if (invocation.repeatRate > 0) invocation.due += invocation.repeatRate;
                else invokes.Remove(invocation);
                if (!invocation.owner) continue;
                var method = FindMethod(invocation.owner.GetType(), invocation.methodName);
                if (method != null) Invoke(invocation.owner, method, null);
            }
            coroutines.RemoveAll(c => c.done || !c.owner || !c.owner.gameObject.activeInHierarchy);
            foreach (var coroutine in coroutines.Where(c => c.Ready).ToList())
            {
                if (!coroutine.done && coroutine.owner && coroutine.owner.gameObject.activeInHierarchy) coroutine.Resume();
            }
            fades.RemoveAll(fade => fade(dt));
            foreach (var b in Live().Where(b => b.started).ToList()) Call(b, "LateUpdate");
            foreach (var entry in destroyQueue.Where(e => now >= e.at - 1e-6).ToList())
            {
                destroyQueue.Remove(entry);
                Remove(entry.target);
            }
            if (pendingLevel != null)
            {
                Application.loadedLevelName = pendingLevel;
                pendingLevel = null;
                Unload();
            }
        }

        static IEnumerable<MonoBehaviour> Live() =>
            behaviours.Where(b => b && b.enabled && b.gameObject.activeInHierarchy);

        static void Remove(Object target)
        {
            if (target is GameObject obj)
            {
                foreach (var child in obj.transform.children.ToList()) Remove(child.gameObject);
                obj.transform.parent?.children.Remove(obj.transform);
                foreach (var component in obj.components) component.destroyed = true;
                objects.Remove(obj);
            }
            else if (target is Component component)
            {
                component.gameObject.components.Remove(component);
            }
            // No OnDisable or OnDestroy runs on removed behaviours in this stub, unlike Unity,
            // which calls them when an object is destroyed.
            target.destroyed = true;
            behaviours.RemoveAll(b => b.destroyed);
        }

        static void Unload()
        {
            foreach (var obj in objects) obj.destroyed = true;
            foreach (var b in behaviours) b.destroyed = true;
            objects.Clear();
            behaviours.Clear();
            invokes.Clear();
            coroutines.Clear();
            fades.Clear();
            destroyQueue.Clear();
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            }
            return methods[(type, name)] = found;
        }

        internal static void Call(MonoBehaviour behaviour, string name)
        {
            var method = FindMethod(behaviour.GetType(), name);
            if (method != null) Invoke(behaviour, method, null);
        }

        /// <summary>Calls the method with the value when it takes one; its exceptions are rethrown
        /// as they are.</summary>
        internal static object Invoke(MonoBehaviour behaviour, MethodInfo method, object value)
        {
            try
            {
                return method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }

    public static class Time
    {
        public static float time => (float)Engine.now;
    }

    public static class Input
    {
        /// <summary>Set by the host for drags.</summary>
        public static Vector3 mousePosition { get; set; }
    }

    public class Camera : Behaviour
    {
        /// <summary>The first active camera tagged "MainCamera".</summary>
        public static Camera main => Engine.objects
            .Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>One world unit a pixel; z is the distance in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) =>
            new Vector3(position.x, position.y, transform.position.z + position.z);
    }

    /// <summary>
    /// Only Error and Log are defined here. Unity's LogType also has Assert, Warning and Exception,
    /// and it gives these two the same numbers.
    /// </summary>
    public enum LogType { Error = 0, Log = 3 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>The load happens at the end of the frame and unloads the scene.</summary>
        public static void LoadLevel(string name) => Engine.pendingLevel = name;

        internal static void Log(object message, LogType type)
        {
            Console.WriteLine((type == LogType.Error ? "Error: " : "") + message);
            // The stack trace passed on is always empty in this stub, unlike Unity, which supplies
            // one.
            logMessageReceived?.Invoke(message?.ToString(), "", type);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Application.Log(message, LogType.Log);

        public static void LogError(object message) => Application.Log(message, LogType.Error);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Only ints are kept, and only in memory for this process. Unity's PlayerPrefs also hold
        /// floats and strings and are saved to disk.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value) => ints[key] = value;

        public static void DeleteAll() => ints.Clear();
    }

    public static class Resources
    {
        static readonly Dictionary<string, Sprite> loaded = new Dictionary<string, Sprite>();

        /// <summary>A Sprite named after the file found under Resources/, or null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            // Any type but Sprite gives null in this stub, unlike Unity, which loads any asset
            // type found at the path.
            if (systemTypeInstance != typeof(Sprite)) return null;
            if (loaded.TryGetValue(path, out var sprite)) return sprite;
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            var name = Path.GetFileName(path);
            var file = Directory.Exists(folder)
                ? Directory.GetFiles(folder).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name)
                : null;
            return file == null ? null : loaded[path] = new Sprite { name = name };
        }

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
    }
}
