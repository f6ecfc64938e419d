// A stand-in for the Unity engine's player loop, which can't be had here. Not Unity's API: the
// host registers scene builders, loads a scene, presses keys, runs frames and reads the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static List<GameObject> destroyed = new List<GameObject>();
        internal static string loading;
        private static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        public static string scene { get; private set; }

        public static void Register(string name, Action build)
        {
            builders[name] = build;
        }

        // Makes the scene anew from its builder, then wakes every script in it.
        public static void Load(string name)
        {
            objects.Clear();
            destroyed.Clear();
            touching.Clear();
            scene = name;
            builders[name]();
            Awake(objects.ToList());
        }

        // Takes a template out of the scene: it is found, woken and drawn only as a copy.
        public static GameObject Prefab(GameObject root)
        {
            Remove(root);
            return root;
        }

        // Held down for the next frame.
        public static void Press(KeyCode key)
        {
            keys.Add(key);
        }

        public static void Run(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                Send("Start", false);
                Triggers();
                Send("Update", true);
                Send("LateUpdate", true);
                destroyed.ForEach(Remove);
                destroyed.Clear();
                keys.Clear();
                if (loading != null)
                {
                    string next = loading;
                    loading = null;
                    Load(next);
                }
            }
        }

        // The screen as text: what each active object draws.
        public static string Render()
        {
            StringBuilder screen = new StringBuilder("Scene: " + scene + "\n");
            foreach (GameObject o in objects.Where(o => o.activeInHierarchy))
            {
                SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
                if (sprite != null && sprite.enabled)
                {
                    Vector3 at = o.transform.position;
                    screen.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}: {1} at ({2:0.00}, {3:0.00})", o.name, sprite.sprite?.name, at.x, at.y));
                }
                if (o.GetComponent<Text>() != null)
                {
                    screen.AppendLine(o.name + ": " + o.GetComponent<Text>().text);
                }
                if (o.GetComponent<Image>() != null && (o.GetComponent<CanvasRenderer>()?.alpha ?? 1) > 0)
                {
                    screen.AppendLine(o.name + ": " + o.GetComponent<Image>().sprite?.name);
                }
                if (o.GetComponent<Animator>()?.state != null)
                {
                    screen.AppendLine(o.name + " plays " + o.GetComponent<Animator>().state);
                }
            }
            return screen.ToString();
        }

        // Awake for the scripts of the active ones of these objects, as they come into the scene.
        internal static void Awake(IEnumerable<GameObject> woken)
        {
            foreach (MonoBehaviour script in woken.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
            {
                Call(script, "Awake");
            }
        }

        // An object and all below it.
        internal static List<GameObject> Tree(GameObject root)
        {
            return root.transform.children.SelectMany(c => Tree(c.gameObject)).Prepend(root).ToList();
        }

        // Start goes once to each script not yet started, Update and LateUpdate to the started ones.
        private static void Send(string message, bool started)
        {
            foreach (MonoBehaviour script in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
            {
                if (script.started == started && script.enabled && script.gameObject.activeInHierarchy)
                {
                    script.started = true;
                    Call(script, message);
                }
            }
        }

        // Boxes that begin to overlap get OnTriggerEnter2D, those that stop get OnTriggerExit2D.
        private static void Triggers()
        {
            List<BoxCollider2D> boxes = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider2D>()).Where(b => b.enabled).ToList();
            HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    Vector3 a = boxes[i].transform.position, b = boxes[j].transform.position;
                    if (Math.Abs(a.x - b.x) < (boxes[i].size.x + boxes[j].size.x) / 2 && Math.Abs(a.y - b.y) < (boxes[i].size.y + boxes[j].size.y) / 2)
                    {
                        now.Add((boxes[i], boxes[j]));
                    }
                }
            }
            foreach ((BoxCollider2D, BoxCollider2D) pair in now.Where(p => !touching.Contains(p)).ToList())
            {
                Touch(pair, "OnTriggerEnter2D");
            }
            foreach ((BoxCollider2D, BoxCollider2D) pair in touching.Where(p => !now.Contains(p) && objects.Contains(p.Item1.gameObject) && objects.Contains(p.Item2.gameObject)).ToList())
            {
                Touch(pair, "OnTriggerExit2D");
            }
            touching = now;
        }

        private static void Touch((BoxCollider2D, BoxCollider2D) pair, string message)
        {
            pair.Item1.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(s => Call(s, message, pair.Item2));
            pair.Item2.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(s => Call(s, message, pair.Item1));
        }

        // A message goes by name to the script's own method, private ones included.
        private static void Call(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        private static void Remove(GameObject gone)
        {
            Tree(gone).ForEach(o => objects.Remove(o));
        }
    }
}
