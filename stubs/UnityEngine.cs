// Stands in for the Unity engine, which is not on these machines: only the members that the game's scripts and the host's part call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        // A copy of the object (its tag and components) put into the scene at position.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.tag);
            copy.transform.position = position;
            foreach (var component in original.components)
            {
                // This is a shallow MemberwiseClone without Awake, so list fields stay shared with
                // the original; Unity copies serialized lists and calls Awake on the copy.
                var clone = (MonoBehaviour)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }

        /// <summary>
        /// Removes the object at once; Unity destroys it only at the end of the frame.
        /// </summary>
        public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject;

        internal void Call(string message) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class GameObject : Object
    {
        // The loaded scene; prefabs are assets and stay out of it.
        public static List<GameObject> scene = new List<GameObject>();
        public string tag;
        public Transform transform = new Transform();
        internal List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string tag = "Untagged", bool prefab = false)
        {
            this.tag = tag;
            if (!prefab) scene.Add(this);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            component.Call("Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(o => o.tag == tag).ToArray();
    }

    public class Transform
    {
        public Vector3 position;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public static class Resources
    {
        public static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static T Load<T>(string path) where T : Object => prefabs.GetValueOrDefault(path) as T;
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class Time
    {
        public static float deltaTime;

        // One frame: Update on each component of each object in the scene.
        public static void Frame(float seconds)
        {
            deltaTime = seconds;
            // Only Update is sent; Unity also sends Start before an object's first Update.
            foreach (var o in GameObject.scene.ToArray())
                foreach (var component in o.components.ToArray()) component.Call("Update");
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }
}
