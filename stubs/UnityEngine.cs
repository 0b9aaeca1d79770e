// Stand-in for the Unity engine (UnityEngine.dll), which can't run here: only the members the mod
// calls. An asset bundle is a text file with one clip name a line, and no sound device is played.
using System;
using System.IO;
using System.Linq;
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
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        // As the engine does: creates the component, attaches it to this object and runs its Awake.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip { get; set; }

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class AssetBundle : Object
    {
        private AudioClip[] clips;

        // Null when the file is not there; otherwise a bundle holding one clip for each named line.
        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            return new AssetBundle
            {
                name = Path.GetFileName(path),
                clips = File.ReadAllLines(path).Where(line => line.Trim().Length > 0)
                    .Select(line => new AudioClip { name = line.Trim() }).ToArray()
            };
        }

        public T[] LoadAllAssets<T>() where T : Object
        {
            return clips.OfType<T>().ToArray();
        }

        // LoadFromFile reads the whole file, so no file stays open to release.
        public void Unload(bool unloadAllLoadedObjects)
        {
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine($"[Log] {message}");
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine($"[Warning] {message}");
        }

        public static void LogError(object message)
        {
            Console.WriteLine($"[Error] {message}");
        }
    }
}
