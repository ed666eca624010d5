// Stand-in for the Unity engine: what src/ and example/ call, with a plain scene and frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public enum KeyCode { Mouse0, Mouse1 }

    public struct Vector2
    {
        public float x, y;
        public static Vector2 zero => default;
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 zero => default;
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
    }

    public static class Time
    {
        public static float time, deltaTime;
    }

    public static class Random
    {
        private static readonly System.Random random = new();
        public static float value => (float)random.NextDouble();
        public static float Range(float min, float max) => min + value * (max - min);
    }

    public static class Input
    {
        public static KeyCode? pressedKey;
        public static Vector3 mousePosition;
        public static bool GetKeyDown(KeyCode key) => pressedKey == key;
    }

    public class Object
    {
        public static readonly List<Component> Components = new();

        public static T FindFirstObjectByType<T>() => Components.OfType<T>().FirstOrDefault();

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            // Only a Prefab can be copied here, by running its build code, so a plain GameObject
            // throws InvalidCastException, unlike Unity, which clones any object.
            var copy = ((Prefab)original).Build();
            copy.transform.parent = parent;
            return copy;
        }

        internal static void Call(string method, IEnumerable<Component> components)
        {
            foreach (var component in components)
            {
                // Only non-public methods are found, so a public Update or Awake is never called,
                // unlike Unity, which calls them either way.
                component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }

        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Call("Update", Components.ToList().Where(c => c.gameObject.activeInHierarchy));
            Input.pressedKey = null;
        }
    }

    public class GameObject
    {
        private bool active = true;
        public bool activeInHierarchy => active && (transform.parent?.gameObject.activeInHierarchy ?? true);
        public Transform transform { get; }

        public GameObject() => transform = new Transform { gameObject = this };

        public void SetActive(bool value)
        {
            // Only OnDisable runs here; activating an object calls no OnEnable, unlike Unity.
            Object.Call("OnDisable", !value && activeInHierarchy ? GetComponents<Component>() : new Component[0]);
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            Object.Components.Add(component);
            Object.Call("Awake", activeInHierarchy ? new[] { component } : new Component[0]);
            return component;
        }

        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
        public T[] GetComponents<T>() => Object.Components.Where(c => c.gameObject == this).OfType<T>().ToArray();
    }

    // A prefab, kept as the code that builds a fresh copy of it.
    public class Prefab : GameObject
    {
        public readonly Func<GameObject> Build;
        public Prefab(Func<GameObject> build) => Build = build;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition, localScale = Vector3.one;

        public Vector3 position
        {
            // Scale is ignored, unlike Unity, where a parent's scale affects the child's world
            // position.
            get => localPosition + (parent?.position ?? default);
            set => localPosition = value + (parent?.position ?? default) * -1;
        }
    }

    public class Camera : Component
    {
        public static Camera main => FindFirstObjectByType<Camera>();

        // Orthographic, 100 pixels a unit, centred on the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position) =>
            transform.position + new Vector3((position.x - 960) / 100, (position.y - 540) / 100, position.z);
    }
}
