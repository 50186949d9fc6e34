// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
// Positions are world positions: children, linked by Transform.parent, do not follow their parent.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Gone at the end of the frame, or t seconds later. The scripts destroy GameObjects alone.
        public static void Destroy(GameObject obj, float t = 0f) => Engine.destroys.Add((obj, Time.time + t));

        // A copy with copies of the components: Awake runs on them at once, Start in the next frame.
        // Only Quaternion.identity exists here, which a new Transform has.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer };
            copy.transform.position = position;
            copy.transform.localScale = original.transform.localScale;
            foreach (var component in original.components.Where(c => !(c is Transform)))
            {
                copy.Attach(component.Clone());
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new();
        internal readonly List<Component> components = new();
        internal bool removed;

        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)Attach(new Transform());
            scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public bool CompareTag(string tag) => this.tag == tag;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                behaviour.started = false;
            }
            Engine.Send(component, "Awake");
            return component;
        }

        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.activeSelf && g.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.activeSelf && g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // Itself first, then its children and theirs.
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (var child in GameObject.scene.Where(g => found == null && g.transform.parent == transform))
            {
                found = child.transform.GetComponentInChildren<T>();
            }
            return found;
        }

        internal Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Calls the method by name that many seconds later, unless the object is destroyed first.
        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
    }

    // Rotation is an angle about z alone, as in 2D.
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;
        double radians;

        public Vector3 up
        {
            get => new Vector3((float)-Math.Sin(radians), (float)Math.Cos(radians), 0);
            set => radians = Math.Atan2(-value.x, value.y);
        }

        // Moves along its own axes.
        public void Translate(Vector3 v) => position += new Vector3((float)Math.Cos(radians), (float)Math.Sin(radians), 0) * v.x + up * v.y;

        public void Rotate(float xAngle, float yAngle, float zAngle) => radians += zAngle * Math.PI / 180;
    }
}
