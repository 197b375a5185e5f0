// A plain stand-in for the Unity engine: objects and components, no rendering, no real physics, no audio.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal virtual bool alive => true;

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && o.alive;

        /// <summary>
        /// Only GameObjects can be passed; Unity also destroys components, which here fails the
        /// cast.
        /// </summary>
        public static void Destroy(Object obj, float t = 0) => Engine.doomed.Add(((GameObject)obj, Engine.now + t));

        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        // Copies the object and its components' field values to position, active, and wakes the copy at once.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Unlike Unity, rotation is ignored, the copy is active even when the source is not,
            // and fields pointing at the source's own components keep pointing there.
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            foreach (var c in source.components)
            {
                var k = c is Transform ? copy.transform : copy.AddComponent(c.GetType());
                for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(Engine.members | System.Reflection.BindingFlags.DeclaredOnly))
                        f.SetValue(k, f.GetValue(c));
            }
            copy.transform.position = position;
            foreach (var c in copy.components.ToArray())
                if (c is MonoBehaviour m) Engine.Wake(m);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool removed, kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            Engine.objects.Add(this);
        }

        internal override bool alive => !removed;
        internal bool runs => activeSelf && !removed;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public void BroadcastMessage(string methodName, object parameter) => Engine.Send(this, methodName, parameter);

        public static GameObject Find(string name) => Engine.objects.Find(o => o.runs && o.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(o => o.runs && o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool awake, started;

        internal override bool alive => gameObject.alive;
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));
        public Collider2D collider2D => (Collider2D)GetComponent(typeof(Collider2D));
        public Rigidbody2D rigidbody2D => (Rigidbody2D)GetComponent(typeof(Rigidbody2D));

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.calls.Add(new Engine.Call { target = this, method = methodName, due = Engine.now + time, rate = repeatRate });

        public void CancelInvoke(string methodName) => Engine.calls.RemoveAll(c => c.target == this && c.method == methodName);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        // There is no hierarchy: local is world.
        public Vector3 localPosition { get => position; set => position = value; }

        public void Translate(Vector3 translation) =>
            position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Sprite : Object
    {
        public string name;
    }

    public class Renderer : Behaviour
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Prints the object's name instead of playing any sound.
        /// </summary>
        public void Play() => Console.WriteLine("Play " + name);
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Unity picks the enabled camera tagged MainCamera; this is the first enabled camera of
        /// any tag.
        /// </summary>
        public static Camera main => Engine.Enabled<Camera>().FirstOrDefault();

        // Screen units are world units; the ray looks along +z.
        public Ray ScreenPointToRay(Vector3 pos) => new Ray { origin = new Vector3(pos.x, pos.y, transform.position.z) };
    }

    // A box of size around the object.
    public class Collider2D : Behaviour
    {
        /// <summary>
        /// Unity's Collider2D has no size of its own; here it is itself the box.
        /// </summary>
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;
    }

    // A 3D box of size around the object: what Physics.Raycast hits.
    public class BoxCollider : Behaviour
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        /// <summary>
        /// Mass is ignored, unlike Unity, where the change in velocity is divided by it.
        /// </summary>
        public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x * Engine.step, velocity.y + force.y * Engine.step);
    }

    public class Collision2D
    {
    }
}
