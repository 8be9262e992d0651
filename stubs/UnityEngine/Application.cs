// Stands in for the Unity engine: the running scene and its frame loop. The keyboard is standard
// input, one line a frame naming the keys held; the screen is one line a frame on standard output.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Application
    {
        public static int targetFrameRate = -1;
        internal static List<GameObject> scene = new List<GameObject>();
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static Stopwatch clock = new Stopwatch();
        static int frame;
        static bool quit;

        /// <summary>
        /// The run ends after this frame.
        /// </summary>
        public static void Quit()
        {
            quit = true;
        }

        /// <summary>
        /// Makes these objects, in this order, the running scene; no frame has played yet.
        /// </summary>
        public static void Load(IEnumerable<GameObject> objects)
        {
            scene = new List<GameObject>(objects);
            started.Clear();
            Input.held.Clear();
            targetFrameRate = -1;
            frame = 0;
            quit = false;
            clock.Restart();
        }

        /// <summary>
        /// Plays a frame for each line of keys until the keys end or the game quits, and draws each
        /// frame as its number, the enabled texts and the enabled sprites with their x, y and angle.
        /// </summary>
        public static void Run(TextReader keys, TextWriter screen)
        {
            string line;
            while (!quit && (line = keys.ReadLine()) != null)
            {
                Time.deltaTime = (float)clock.Elapsed.TotalSeconds;
                clock.Restart();
                frame += 1;
                Input.before = Input.held;
                Input.held = new HashSet<KeyCode>();
                foreach (string name in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                {
                    if (Enum.TryParse(name, out KeyCode key) && key.ToString() == name)
                    {
                        Input.held.Add(key);
                    }
                }

                List<MonoBehaviour> scripts = new List<MonoBehaviour>();
                foreach (GameObject go in scene)
                {
                    foreach (Component component in go.components)
                    {
                        if (component is MonoBehaviour script)
                        {
                            scripts.Add(script);
                        }
                    }
                }
                foreach (MonoBehaviour script in scripts)
                {
                    if (script.enabled && started.Add(script))
                    {
                        Call(script, "Start");
                    }
                }
                foreach (MonoBehaviour script in scripts)
                {
                    if (script.enabled && started.Contains(script))
                    {
                        Call(script, "Update");
                    }
                }
                scene.RemoveAll(go => go.destroyed);

                screen.WriteLine(Draw());
                while (targetFrameRate > 0 && clock.Elapsed.TotalSeconds < 1.0 / targetFrameRate)
                {
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// An exception in a script goes to the log, and the frame goes on with the next script.
        /// </summary>
        static void Call(MonoBehaviour script, string message)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }

        static string Draw()
        {
            StringBuilder line = new StringBuilder(frame.ToString());
            foreach (GameObject go in scene)
            {
                foreach (Component component in go.components)
                {
                    if (component is Text text && text.enabled)
                    {
                        line.Append(" \"" + text.text + "\"");
                    }
                    else if (component is SpriteRenderer renderer && renderer.enabled)
                    {
                        line.Append(" " + go.name + "(" + Number(go.transform.position.x) + "," + Number(go.transform.position.y) + "," + Number(go.transform.angle) + ")");
                    }
                }
            }
            return line.ToString();
        }

        static string Number(float value)
        {
            return value.ToString("0.##", CultureInfo.InvariantCulture);
        }
    }
}
