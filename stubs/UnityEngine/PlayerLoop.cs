// Stands in for the Unity engine: the host's player loop, which runs the scene frame by frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs the scene frame by frame, sending Start, Update, collision messages and OnGUI by
    /// reflection to the behaviours of active objects, and removing at each frame's end the objects
    /// whose Destroy time has come.
    /// </summary>
    public static class PlayerLoop
    {
        public static List<GameObject> scene = new List<GameObject>();

        static float scaledTime;
        static Dictionary<GameObject, float> doomed = new Dictionary<GameObject, float>();
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

        /// <summary>
        /// Runs a frame of the given real seconds over the active objects; what joins the scene
        /// during it runs from the next.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            scaledTime += Time.deltaTime;
            List<GameObject> running = scene.ToList();
            foreach (MonoBehaviour behaviour in Behaviours(running))
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
                if (behaviour.gameObject.activeSelf)
                {
                    Send(behaviour, "Update");
                }
            }
            Collide();
            foreach (MonoBehaviour behaviour in Behaviours(running))
            {
                Send(behaviour, "OnGUI");
            }
            foreach (GameObject obj in doomed.Where(d => d.Value <= scaledTime).Select(d => d.Key).ToList())
            {
                doomed.Remove(obj);
                scene.Remove(obj);
            }
        }

        internal static void Clear()
        {
            scene.Clear();
            doomed.Clear();
            touching.Clear();
            GUI.drawn = null;
        }

        internal static void Destroy(GameObject obj, float t)
        {
            if (!doomed.TryGetValue(obj, out float earlier) || scaledTime + t < earlier)
            {
                doomed[obj] = scaledTime + t;
            }
        }

        static IEnumerable<MonoBehaviour> Behaviours(List<GameObject> objects)
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>().ToList());
        }

        static void Send(Component component, string message, params object[] args)
        {
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, args);
        }

        /// <summary>
        /// Objects are boxes of 1 unit: each of two active objects is sent OnCollisionEnter once
        /// when they come less than 1 apart in x and in y.
        /// </summary>
        static void Collide()
        {
            List<GameObject> active = scene.Where(o => o.activeSelf).ToList();
            for (int i = 0; i < active.Count; i++)
            {
                for (int j = i + 1; j < active.Count; j++)
                {
                    GameObject a = active[i];
                    GameObject b = active[j];
                    Vector3 p = a.transform.position;
                    Vector3 q = b.transform.position;
                    // Here any two active objects collide as unit squares, unlike Unity, which
                    // needs colliders on them.
                    if (Math.Abs(p.x - q.x) >= 1 || Math.Abs(p.y - q.y) >= 1)
                    {
                        touching.Remove((a, b));
                    }
                    else if (touching.Add((a, b)))
                    {
                        a.components.ToList().ForEach(c => Send(c, "OnCollisionEnter", new Collision { gameObject = b }));
                        b.components.ToList().ForEach(c => Send(c, "OnCollisionEnter", new Collision { gameObject = a }));
                    }
                }
            }
        }
    }
}
