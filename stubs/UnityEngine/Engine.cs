// Stand-in for the Unity engine, not Unity: the plain types, components and services that the
// game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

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
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    /// <summary>
    /// Only named by BgLoop's using alias.
    /// </summary>
    public static class Random
    {
    }

    public class Camera : Component
    {
    }

    /// <summary>
    /// A box of the given size around its object's position.
    /// </summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;
    }

    public class Animator : Component
    {
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// SPACE_CLICKER_DATA points it elsewhere, as tests and tries do.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("SPACE_CLICKER_DATA")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "space-clicker");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }

        /// <summary>
        /// Ends the player loop, never the process.
        /// </summary>
        public static void Quit()
        {
            Player.quit = true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Scrollbar : Component
    {
        public float size = 1f;
    }

    /// <summary>
    /// onClick holds the behaviours and method names that a click calls.
    /// </summary>
    public class Button : Component
    {
        public bool interactable = true;
        public readonly List<(MonoBehaviour target, string method)> onClick = new List<(MonoBehaviour, string)>();
    }
}
