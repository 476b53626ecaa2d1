// A stand-in for the Unity engine: its objects, components and scripts, with only the members that
// the game's scripts and the example host use. It renders nothing and runs no physics.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            Owner(obj).destroyed = true;
        }

        /// <summary>
        /// Given a script, this keeps the script's game object, as the engine does.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            Owner(target).kept = true;
        }

        static GameObject Owner(Object obj)
        {
            return obj as GameObject ?? ((Component)obj).gameObject;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();
        public readonly List<Component> components = new List<Component>();
        public bool activeSelf = true;
        // Read by the host: a destroyed object is gone, a kept one outlives a scene load.
        public bool destroyed;
        public bool kept;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Calls this script's method of that name at once; a name the script lacks fails.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
                ?? throw new MissingMethodException(GetType().Name, methodName);
            method.Invoke(this, null);
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);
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

        public override string ToString() => $"({x}, {y}, {z})";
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

        public override string ToString() => $"({x}, {y}, {z}, {w})";
    }

    public class Collider : Component
    {
    }

    public class AudioSource : Component
    {
        public float volume = 1;
    }
}
