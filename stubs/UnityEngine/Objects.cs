// Stands in for the Unity engine (UnityEngine.dll): the objects and components that the scripts use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Keeps the object through the next level load.</summary>
        public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }

        /// <summary>
        /// Removes the object at once, unlike Unity, which destroys it at the end of the current
        /// frame. A component passed here fails the cast, where Unity would remove just that
        /// component.
        /// </summary>
        public static void Destroy(Object obj) { PlayerLoop.objects.Remove((GameObject)obj); }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool active = true;
        public readonly Transform transform;
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public GameObject gameObject => this;

        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        /// <summary>Calls the method on every script of this object, if it is active.</summary>
        public void SendMessage(string methodName, object value)
        {
            // With no method of that name this stub does nothing, unlike Unity, which by default
            // logs an error when no script receives the message.
            foreach (var component in components.ToArray())
                if (active && component is MonoBehaviour)
                    PlayerLoop.Call(component, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public bool active { get => gameObject.active; set => gameObject.active = value; }
        public AudioSource audio => GetComponent<AudioSource>();
        public GUIText guiText => GetComponent<GUIText>();
        public GUITexture guiTexture => GetComponent<GUITexture>();

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        readonly List<(IEnumerator routine, float until)> routines = new List<(IEnumerator, float)>();

        /// <summary>Runs the routine to its first yield; the player loop goes on with it once its wait is over.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // A plain yield is due at the current time, so a routine started during Update goes on
            // again in that same frame's Resume pass, where Unity would wait for the next frame.
            if (routine.MoveNext())
                routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        internal void Resume()
        {
            foreach (var waiting in routines.ToArray())
                if (Time.time >= waiting.until)
                {
                    routines.Remove(waiting);
                    StartCoroutine(waiting.routine);
                }
        }
    }

    public record WaitForSeconds(float seconds);

    public class Transform : Component
    {
        public Quaternion rotation = Quaternion.identity;

        public Vector3 up => rotation * new Vector3(0, 1, 0);

        public void Rotate(float xAngle, float yAngle, float zAngle) { rotation *= Quaternion.Euler(xAngle, yAngle, zAngle); }

        /// <summary>Turns about the axis in local space by an angle in radians.</summary>
        public void RotateAroundLocal(Vector3 axis, float angle) { rotation *= Quaternion.AngleAxis(angle * 180 / MathF.PI, axis); }
    }

    public class Collider : Component { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    public class GUIText : Behaviour
    {
        public string text;
        public int fontSize;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        public static readonly Texture2D whiteTexture = new Texture2D { name = "white" };
    }
}
