// Stands in for the Unity engine (not served by any registry): objects, components, transforms,
// vectors and assets, with only the members that the game's scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Makes a new instance of a prefab from Resources.Load under parent, keeping its local position.</summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject instance = original.build();
            instance.transform.SetParent(parent);
            return instance;
        }
    }

    public class GameObject : Object
    {
        /// <summary>Every object of the scene, in the order made.</summary>
        public static readonly List<GameObject> all = new List<GameObject>();

        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        internal readonly Func<GameObject> build;

        public GameObject(string name) : this(name, null)
        {
            all.Add(this);
        }

        internal GameObject(string name, Func<GameObject> build)
        {
            this.name = name;
            this.build = build;
            transform = new Transform { gameObject = this };
        }

        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    /// <summary>Position is the parent's position plus the local one; no rotation or scale is applied.</summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 eulerAngles;
        readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public int childCount => children.Count;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public void Translate(Vector3 translation) => localPosition += translation;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0);
        public static Vector3 left => new Vector3(-1, 0);
        public static Vector3 right => new Vector3(1, 0);
        public static Vector3 up => new Vector3(0, 1);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static bool operator ==(Vector3 a, Vector3 b) => a.Equals(b);
        public static bool operator !=(Vector3 a, Vector3 b) => !a.Equals(b);

        /// <summary>Moves t of the way from a to b, t clamped to 0..1.</summary>
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

        public override bool Equals(object other)
        {
            if (!(other is Vector3 b))
            {
                return false;
            }
            Vector3 d = this - b;
            return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f;
        }

        public override int GetHashCode() => HashCode.Combine(x, y, z);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y);
    }

    /// <summary>No art here: a sprite is a blank placeholder known by its name.</summary>
    public class Sprite : Object
    {
    }

    public class Material
    {
        public Vector2 textureOffset;

        public void SetTextureOffset(string propertyName, Vector2 offset) => textureOffset = offset;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Collider2D : Behaviour
    {
    }

    /// <summary>A box centred on the object's position, in screen pixels.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(100, 100);

        public bool Overlaps(BoxCollider2D other)
        {
            Vector3 d = transform.position - other.transform.position;
            return Math.Abs(d.x) < (size.x + other.size.x) / 2 && Math.Abs(d.y) < (size.y + other.size.y) / 2;
        }
    }

    /// <summary>No animation clips here: it keeps the parameters that the scripts set.</summary>
    public class Animator : Behaviour
    {
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
    }

    /// <summary>No sound device here: playing does nothing.</summary>
    public class AudioSource : Behaviour
    {
        public void Play()
        {
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        /// <summary>The host registers a prefab as the code that builds one instance of it.</summary>
        public static void Register(string path, Func<GameObject> build) => prefabs[path] = new GameObject(path, build);

        /// <summary>A sprite for any path is a blank placeholder named by the path; a prefab is
        /// the one registered under the path, else null.</summary>
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(Sprite))
            {
                return new Sprite { name = path } as T;
            }
            return prefabs.GetValueOrDefault(path) as T;
        }
    }
}
