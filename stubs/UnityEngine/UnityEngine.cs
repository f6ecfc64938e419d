// A stand-in for the Unity engine, which can't be had here: only the members that the game's
// scripts call, doing that little for real. Engine.cs plays the engine's part for the host.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Copies a prefab or scene object, with its children and field values, into the scene.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here, since a component fails the cast, and the
            // rotation is ignored. Unity also clones from a component and applies the rotation.
            GameObject copy = ((GameObject)original).Copy(null);
            copy.transform.position = position;
            Engine.Awake(Engine.Tree(copy));
            return copy;
        }

        // Takes the object out of the scene at the end of the frame.
        public static void Destroy(Object obj)
        {
            Engine.destroyed.Add((GameObject)obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal bool active = true;
        internal List<Component> components = new List<Component>();

        // Like Unity's, a new object goes into the current scene.
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        internal bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // The object itself first, then its children, depth first.
        public T GetComponentInChildren<T>()
        {
            // Inactive children are searched too, unlike Unity's default, which skips them.
            return transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).Prepend(GetComponent<T>()).FirstOrDefault(c => c != null);
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here. Unity also sends OnEnable or OnDisable to the object's
            // scripts.
            active = value;
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindWithTag(tag);
        }

        // Only active objects of the current scene: prefabs are outside it.
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, active = active };
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            foreach (Component component in components)
            {
                copy.components.Add(component.CopyTo(copy));
            }
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.Copy(copy.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        internal Component CopyTo(GameObject owner)
        {
            // A shallow copy: fields that point into the original's hierarchy still point there
            // after copying. Unity's Instantiate remaps such references to the clone's own
            // objects.
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    // No rotation or scale: a child's position is its parent's plus its own.
    public class Transform : Component
    {
        public Vector3 localPosition;
        internal List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        // As in Unity, setting the parent keeps the world position.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }
    }

    public class RectTransform : Transform
    {
        public Rect rect;
    }

    public struct Rect
    {
        public float width;
        public float height;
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
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    // A blank placeholder: the game's art is missing.
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public class CanvasRenderer : Component
    {
        internal float alpha = 1;

        public void SetAlpha(float alpha)
        {
            this.alpha = alpha;
        }
    }

    public class Animator : Behaviour
    {
        internal string state;

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    public class Collider2D : Behaviour
    {
    }

    // A box of this size centred on its object's position; every collider here is a trigger.
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class HideInInspectorAttribute : Attribute
    {
    }

    public enum KeyCode
    {
        None, A, Q, Z, Mouse0
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keys.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && Engine.keys.Contains(KeyCode.Mouse0);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 60 frames a second, whereas Unity measures each frame.
        /// </summary>
        public static float deltaTime { get { return 1f / 60; } }
    }

    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public static class Mathf
    {
        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        // The top is excluded, as in Unity.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        /// <summary>
        /// A separate transform, not the object's own transform as in Unity.
        /// </summary>
        public RectTransform rectTransform = new RectTransform();
    }

    public class Image : Component
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The switch happens at the end of the frame; an unknown name fails at once.
        public static void LoadScene(string sceneName)
        {
            if (!Engine.builders.ContainsKey(sceneName))
            {
                throw new ArgumentException("No scene is registered as " + sceneName);
            }
            Engine.loading = sceneName;
        }
    }
}
