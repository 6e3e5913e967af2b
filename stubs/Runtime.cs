// Stands in for the engine: its frame loop, clock, input, saved preferences and log. The host's
// part steps the frames and sets the input through Application.Step and Input.SetKey.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Runs the scene frame by frame; one frame is one physics step.
    /// </summary>
    public static class Application
    {
        /// <summary>
        /// Raised by Quit; the host's loop reads it and stops.
        /// </summary>
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }

        /// <summary>
        /// One frame: Start on scripts not yet started, FixedUpdate, bodies move, Update, due Invoke
        /// calls, due coroutines; then destroyed objects leave and a requested scene loads.
        /// </summary>
        public static void Step()
        {
            Time.frameCount++;
            foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>().Where(s => !s.started))
            {
                script.started = true;
                script.Call("Start", null);
            }
            Send("FixedUpdate");
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>().Where(b => b.bodyType != RigidbodyType2D.Static))
            {
                body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
            }
            Send("Update");
            List<Pending> due = MonoBehaviour.pending.Where(p => p.due <= Time.time + 1E-06).ToList();
            MonoBehaviour.pending.RemoveAll(due.Contains);
            foreach (Pending call in due.Where(p => p.method != null))
            {
                call.owner.Call(call.method, null);
            }
            foreach (Pending wait in due.Where(p => p.routine != null))
            {
                wait.owner.Resume(wait.routine);
            }
            Input.down.Clear();

            string loading = SceneManager.loading;
            SceneManager.loading = null;
            foreach (GameObject obj in GameObject.scene.ToArray())
            {
                obj.components.RemoveAll(c => c.destroyed);
                if (!obj || loading != null)
                {
                    GameObject.scene.Remove(obj);
                    obj.destroyed = true;
                    obj.components.ForEach(c => c.destroyed = true);
                }
            }
            MonoBehaviour.pending.RemoveAll(p => p.owner.destroyed);
            if (loading != null)
            {
                SceneManager.Loaded(loading);
            }
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>())
            {
                script.Call(message, null);
            }
        }
    }

    /// <summary>
    /// The scene's clock: a frame is 0.02 s.
    /// </summary>
    public static class Time
    {
        internal static int frameCount;

        internal static double time
        {
            get { return frameCount * 0.02; }
        }

        public static float deltaTime
        {
            get { return 0.02f; }
        }
    }

    /// <summary>
    /// The keys and mouse buttons that the scripts read.
    /// </summary>
    public enum KeyCode
    {
        None,
        Space,
        Escape,
        Alpha0,
        Alpha1,
        Alpha2,
        Alpha3,
        Alpha4,
        Alpha5,
        Alpha6,
        Alpha7,
        Alpha8,
        Alpha9,
        A,
        C,
        D,
        E,
        O,
        Q,
        R,
        T,
        RightArrow,
        LeftArrow,
        Mouse0,
        Mouse1
    }

    /// <summary>
    /// Keys and mouse buttons held, as the host's part sets them; a key counts as down only in
    /// the frame after it was pressed.
    /// </summary>
    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }

        /// <summary>
        /// Presses or releases a key or mouse button (Mouse0 is the left button).
        /// </summary>
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed && held.Add(key))
            {
                down.Add(key);
            }
            else if (!pressed)
            {
                held.Remove(key);
            }
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKey(string name)
        {
            return GetKey(Code(name));
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static bool GetKeyDown(string name)
        {
            return GetKeyDown(Code(name));
        }

        public static bool GetMouseButtonDown(int button)
        {
            return GetKeyDown(KeyCode.Mouse0 + button);
        }

        static KeyCode Code(string name)
        {
            return Enum.Parse<KeyCode>(char.IsDigit(name[0]) ? "Alpha" + name : name, true);
        }
    }

    /// <summary>
    /// Saved ints, kept in one small file beside the program so that they last to the next run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        public static int GetInt(string key, int defaultValue)
        {
            return Read().GetValueOrDefault(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> values = Read();
            values[key] = value;
            File.WriteAllLines(path, values.Select(v => v.Key + "\t" + v.Value));
        }

        public static void DeleteAll()
        {
            File.Delete(path);
        }

        static Dictionary<string, int> Read()
        {
            return !File.Exists(path) ? new Dictionary<string, int>()
                : File.ReadAllLines(path).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1]));
        }
    }

    /// <summary>
    /// The engine's log, written to standard error.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
