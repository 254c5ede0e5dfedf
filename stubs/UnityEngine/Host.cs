// Stand-in for the Unity engine (UnityEngine): the player loop, time, input, coroutines, saved values
// and scene loading. The host (here the example) hands in Builder, then runs frames and presses keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Builds the objects of the scene of that name, as Unity reads them from the scene file.</summary>
        public static Action<string> Builder;

        internal class Volani { public MonoBehaviour kdo; public string metoda; public double kdy; public float opakovat; }
        internal static readonly List<GameObject> objekty = new List<GameObject>();
        internal static readonly List<Coroutine> rutiny = new List<Coroutine>();
        internal static readonly List<Volani> volani = new List<Volani>();
        internal static readonly List<string> sceny = new List<string>(), seznam = new List<string>();
        internal static string nacitana;
        internal static double cas;
        static readonly List<AsyncOperation> cekajici = new List<AsyncOperation>();
        static bool vSnimku;
        static int snimek;

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds * 50); i++)
                Frame();
        }

        public static void Press(KeyCode key)
        {
            Input.stisknute.Add(key);
            Frame();
        }

        /// <summary>
        /// One frame of 1/50 s: Awake and Start where they are due, Update, then the invokes and
        /// coroutines whose time has come; last, the loads asked for during the frame.
        /// </summary>
        public static void Frame()
        {
            vSnimku = true;
            snimek++;
            cas += 0.02 * Time.timeScale;
            foreach (var skript in Skripty())
            {
                if (!Bezi(skript))
                    continue;
                if (!skript.probuzen)
                    Probud(skript);
                if (skript.enabled && !skript.zahajen)
                {
                    skript.zahajen = true;
                    Zavolej(skript, "Start");
                }
            }
            foreach (var skript in Skripty())
                if (Bezi(skript) && skript.enabled && skript.zahajen)
                    Zavolej(skript, "Update");
            volani.RemoveAll(v => v.kdo.znicen);
            foreach (var v in volani.Where(v => v.kdy <= cas).ToArray())
            {
                if (v.opakovat < 0)
                    volani.Remove(v);
                else
                    v.kdy += v.opakovat;
                if (!v.kdo.znicen)
                    Zavolej(v.kdo, v.metoda);
            }
            rutiny.RemoveAll(r => r.zastavena || !Bezi(r.majitel));
            foreach (var rutina in rutiny.Where(r => r.snimek < snimek && r.cekatDo <= cas).ToArray())
                Pokracuj(rutina);
            Input.stisknute.Clear();
            ETCInput.stisknute.Clear();
            foreach (var operace in cekajici.ToArray())
                if (--operace.snimku == 0)
                    Dokonci(operace);
                else
                    operace.progress = 0.9f;
            vSnimku = false;
        }

        static MonoBehaviour[] Skripty() => objekty.SelectMany(o => o.komponenty.OfType<MonoBehaviour>()).ToArray();
        static bool Bezi(MonoBehaviour skript) => !skript.znicen && skript.gameObject.activeInHierarchy;

        /// <summary>Calls a script's method by name, with value as its one parameter if it has one.</summary>
        internal static bool Zavolej(MonoBehaviour skript, string metoda, object value = null)
        {
            var m = skript.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null)
                return false;
            try
            {
                m.Invoke(skript, m.GetParameters().Length == 1 ? new[] { value } : null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
            return true;
        }

        internal static Coroutine Spust(MonoBehaviour majitel, IEnumerator rutina)
        {
            var c = new Coroutine { majitel = majitel, rutina = rutina };
            rutiny.Add(c);
            Pokracuj(c);
            return c;
        }

        /// <summary>Runs a coroutine to its next yield: WaitForSeconds waits scaled time, anything else a frame.</summary>
        static void Pokracuj(Coroutine c)
        {
            bool dal = false;
            try
            {
                dal = !c.zastavena && c.rutina.MoveNext();
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
            if (!dal)
                c.zastavena = true;
            c.snimek = snimek;
            // Yielding an AsyncOperation or any other value resumes the coroutine after one frame
            // here, unlike Unity, which waits until that operation is done before resuming.
            c.cekatDo = cas + (c.rutina.Current is WaitForSeconds w ? w.sekundy : 0);
        }

        /// <summary>A load done at the end of the frame, or at once when no frame runs; an async one a frame later.</summary>
        internal static AsyncOperation Naplanuj(Action akce, bool hned)
        {
            var operace = new AsyncOperation { akce = akce, snimku = hned ? 1 : 2 };
            if (hned && !vSnimku)
                Dokonci(operace);
            else
                cekajici.Add(operace);
            return operace;
        }

        static void Dokonci(AsyncOperation operace)
        {
            cekajici.Remove(operace);
            operace.akce();
            operace.progress = 1;
            operace.isDone = true;
        }

        /// <summary>A single load destroys every object first; an additive one only adds the scene's.</summary>
        internal static void Nahraj(string nazev, bool pridat)
        {
            if (!pridat)
            {
                // Every object is destroyed here, unlike Unity, where a single load keeps objects
                // passed to DontDestroyOnLoad.
                objekty.ToList().ForEach(Object.Destroy);
                sceny.Clear();
            }
            if (!seznam.Contains(nazev))
                seznam.Add(nazev);
            sceny.Add(nazev);
            nacitana = nazev;
            Builder(nazev);
            nacitana = null;
            foreach (var skript in Skripty().Where(s => s.gameObject.scena == nazev && !s.probuzen && Bezi(s)))
                Probud(skript);
        }

        static void Probud(MonoBehaviour skript)
        {
            skript.probuzen = true;
            Zavolej(skript, "Awake");
        }

        internal static void Uvolni(string nazev)
        {
            objekty.Where(o => o.scena == nazev).ToList().ForEach(Object.Destroy);
            sceny.Remove(nazev);
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour majitel;
        internal IEnumerator rutina;
        internal bool zastavena;
        internal int snimek;
        internal double cekatDo;
    }

    public class WaitForSeconds
    {
        internal float sekundy;
        public WaitForSeconds(float seconds) => sekundy = seconds;
    }

    public class AsyncOperation
    {
        internal Action akce;
        internal int snimku;
        public float progress;
        public bool isDone;
    }

    public static class Time
    {
        /// <summary>Scaled time: it stands still while timeScale is 0.</summary>
        public static float time => (float)Host.cas;
        public static float timeScale = 1f;
    }

    /// <summary>
    /// Only Escape is defined here, unlike Unity's KeyCode, which names every key.
    /// </summary>
    public enum KeyCode { Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> stisknute = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => stisknute.Contains(key);
    }

    /// <summary>Saved values, kept in memory; a value never saved reads as 0.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> cela = new Dictionary<string, int>();
        static readonly Dictionary<string, float> desetinna = new Dictionary<string, float>();
        public static int GetInt(string key) => cela.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => cela[key] = value;
        public static float GetFloat(string key) => desetinna.GetValueOrDefault(key);
        public static void SetFloat(string key, float value) => desetinna[key] = value;

        public static void DeleteAll()
        {
            cela.Clear();
            desetinna.Clear();
        }
    }

    /// <summary>Scenes are numbered in the order they are first loaded.</summary>
    public static class Application
    {
        public static int loadedLevel => Host.seznam.IndexOf(Host.sceny[0]);
        public static void LoadLevel(string name) => Host.Naplanuj(() => Host.Nahraj(name, false), true);
        public static void LoadLevel(int index) => LoadLevel(Host.seznam[index]);
        public static AsyncOperation LoadLevelAsync(string levelName) => Host.Naplanuj(() => Host.Nahraj(levelName, false), false);
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static int sceneCount => Host.sceny.Count;
        public static Scene GetSceneAt(int index) => new Scene { name = Host.sceny[index] };
        public static Scene GetActiveScene() => new Scene { name = Host.sceny.FirstOrDefault() };

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            Host.Naplanuj(() => Host.Nahraj(sceneName, mode == LoadSceneMode.Additive), true);
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName) => Host.Naplanuj(() => Host.Uvolni(sceneName), false);
    }
}
