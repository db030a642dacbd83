// Stand-in for Unity's object model (UnityEngine): objects, components, behaviours, transforms and coroutines.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// StartCoroutine runs the first step at once and queues the coroutine in Host.coroutines; Step
    /// counts a WaitForSeconds down by Time.deltaTime before resuming.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;
        public static void Destroy(Object obj, float t = 0f) { Host.Destroy(obj, t); }
        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object FindObjectOfType(System.Type type) => Host.Parts().FirstOrDefault(type.IsInstanceOfType);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> parts = new List<Component>();
        bool active = true;
        public int layer;
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;

        public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        public GameObject(string name) { this.name = name; Host.objects.Add(this); transform = AddComponent<Transform>(); }

        public void SetActive(bool value) { active = value; Host.Show(this, "active", name + (value ? " shown" : " hidden")); }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this, name = name };
            parts.Add(c); Host.Send(c, "Awake");
            return c;
        }

        public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, object value)
        {
            foreach (var c in parts.ToList()) Host.Send(c, methodName, value);
        }
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool on = true;
        public bool enabled { get => on; set { on = value; Enabled(); } }
        internal virtual void Enabled() { }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { routine = routine, owner = this };
            if (c.Next()) Host.coroutines.Add(c);
            return c;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        /// <summary>
        /// localRotation equals rotation here; Unity makes it relative to the parent.
        /// </summary>
        public Quaternion localRotation { get => rotation; set => rotation = value; }
        public Vector3 forward => rotation * Vector3.forward;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        float wait;

        internal bool Next()
        {
            if (!routine.MoveNext()) return false;
            // Any other yield, a Coroutine included, waits one Step here; Unity waits for a
            // yielded Coroutine to finish.
            wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
            return true;
        }

        internal void Step()
        {
            if (owner.destroyed) { Host.coroutines.Remove(this); return; }
            if ((wait -= Time.deltaTime) > 1e-4f) return;
            if (!Next()) Host.coroutines.Remove(this);
        }
    }
}
