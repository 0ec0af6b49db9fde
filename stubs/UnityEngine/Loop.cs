// Stands in for the Unity engine (not served by any registry): its frame loop and 2D trigger contacts.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        /// <summary>One frame: Awake, then Start, once each, for behaviours on objects active in the
        /// hierarchy; Update on those still active and enabled; trigger contacts; then the one-frame
        /// input is cleared.</summary>
        public static void Frame()
        {
            List<MonoBehaviour> live = Live<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in live.Where(b => !b.awoken))
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            foreach (MonoBehaviour b in live.Where(b => b.enabled && !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (MonoBehaviour b in live.Where(b => b.enabled && b.gameObject.activeInHierarchy))
            {
                Send(b, "Update");
            }
            Triggers();
            Input.mouseDown = Input.mouseUp = false;
            Input.keysDown.Clear();
        }

        /// <summary>Empties the scene and the input, for a host that builds a new one.</summary>
        public static void Clear()
        {
            GameObject.all.Clear();
            touching.Clear();
            Input.mousePosition = Input.acceleration = Vector3.zero;
        }

        static IEnumerable<T> Live<T>() => GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>());

        /// <summary>Boxes that begin or stop overlapping tell both objects' behaviours.</summary>
        static void Triggers()
        {
            List<BoxCollider2D> boxes = Live<BoxCollider2D>().Where(c => c.enabled).ToList();
            HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    if (boxes[i].Overlaps(boxes[j]))
                    {
                        now.Add((boxes[i], boxes[j]));
                    }
                }
            }
            foreach ((BoxCollider2D a, BoxCollider2D b) in now.Except(touching))
            {
                Contact(a, b, "OnTriggerEnter2D");
            }
            foreach ((BoxCollider2D a, BoxCollider2D b) in touching.Except(now))
            {
                Contact(a, b, "OnTriggerExit2D");
            }
            touching = now;
        }

        static void Contact(Collider2D a, Collider2D b, string message)
        {
            foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>())
            {
                Send(m, message, b);
            }
            foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>())
            {
                Send(m, message, a);
            }
        }

        static void Send(MonoBehaviour target, string message, params object[] args)
        {
            target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
        }
    }
}
