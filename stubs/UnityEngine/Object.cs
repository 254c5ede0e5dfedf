// Stand-in for the Unity engine (UnityEngine): objects, components and transforms, only the members
// that the game's scripts call. Nothing is drawn; the player loop is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool znicen;
        public string name { get; set; }

        /// <summary>
        /// The object is gone at once: it compares equal to null from here on, and a GameObject takes
        /// its components and children with it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Unity delays Destroy until the end of the current frame; here the object, its
            // components and its children are gone at once.
            if (obj is GameObject go)
            {
                foreach (var dite in Host.objekty.Where(o => o.transform.parent == go.transform).ToArray())
                    Destroy(dite);
                go.komponenty.ForEach(k => k.znicen = true);
                Host.objekty.Remove(go);
            }
            obj.znicen = true;
        }

        public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object
        {
            // Only the host's list of game objects is searched, so a component type finds nothing
            // here, unlike Unity.
            return Host.objekty.Where(o => includeInactive || o.activeInHierarchy).OfType<T>().ToArray();
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNic = (object)a == null || a.znicen, bNic = (object)b == null || b.znicen;
            return aNic || bNic ? aNic && bNic : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object obj) => obj != null;
        public override bool Equals(object other) => other is Object obj ? this == obj : other == null && znicen;
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> komponenty = new List<Component>();
        internal string scena;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            scena = Host.nacitana ?? SceneManagement.SceneManager.GetActiveScene().name;
            transform = AddComponent<Transform>();
            Host.objekty.Add(this);
        }

        public bool activeInHierarchy => activeSelf && !znicen && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var komponenta = new T { gameObject = this };
            komponenty.Add(komponenta);
            return komponenta;
        }

        public T GetComponent<T>() => komponenty.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>()
        {
            // Hidden children are searched as well; Unity's default skips components on inactive
            // objects.
            return komponenty.OfType<T>().Concat(Host.objekty.Where(o => o.transform.parent == transform)
                .Select(o => o.GetComponentInChildren<T>()).Where(k => k != null)).FirstOrDefault();
        }

        public static GameObject Find(string name) => Host.objekty.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Host.objekty.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);

        /// <summary>Calls the method of that name on each script of this object, hidden or not.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool prijato = false;
            // Scripts on a hidden object are called too; Unity sends no messages to inactive
            // objects.
            foreach (var skript in komponenty.OfType<MonoBehaviour>().ToArray())
                prijato |= Host.Zavolej(skript, methodName, value);
            if (!prijato)
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public bool CompareTag(string tag) => gameObject.tag == tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool probuzen, zahajen;

        public static void print(object message) => Debug.Log(message);
        public Coroutine StartCoroutine(IEnumerator routine) => Host.Spust(this, routine);
        public void StopCoroutine(Coroutine routine) => routine.zastavena = true;

        public void StopAllCoroutines()
        {
            foreach (var rutina in Host.rutiny.Where(r => r.majitel == this))
                rutina.zastavena = true;
        }

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1);

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Host.volani.Add(new Host.Volani { kdo = this, metoda = methodName, kdy = Host.cas + time, opakovat = repeatRate });
        }
    }

    public class Transform : Component
    {
        Vector3 uhly;
        public Vector3 position { get; set; }
        public Transform parent { get; set; }
        public Transform root => parent == null ? this : parent.root;

        /// <summary>Each angle is kept within 0..360, as Unity reports it.</summary>
        public Vector3 eulerAngles
        {
            get => uhly;
            set => uhly = new Vector3((value.x % 360 + 360) % 360, (value.y % 360 + 360) % 360, (value.z % 360 + 360) % 360);
        }

        public Quaternion localRotation => Quaternion.Euler(uhly.x, uhly.y, uhly.z);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        /// <summary>Rotation about z, then x, then y, in degrees.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            double k = Math.PI / 360;
            double cx = Math.Cos(x * k), sx = Math.Sin(x * k), cy = Math.Cos(y * k), sy = Math.Sin(y * k);
            double cz = Math.Cos(z * k), sz = Math.Sin(z * k);
            return new Quaternion
            {
                x = (float)(cy * sx * cz + sy * cx * sz),
                y = (float)(sy * cx * cz - cy * sx * sz),
                z = (float)(cy * cx * sz - sy * sx * cz),
                w = (float)(cy * cx * cz + sy * sx * sz)
            };
        }
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
