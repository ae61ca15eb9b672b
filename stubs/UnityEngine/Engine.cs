// A plain stand-in for the Unity engine's player loop, not a rebuild: the start calls RunFrame
// once a frame. Awake, Start and Update are found by reflection, as Unity finds them.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> roots = new List<GameObject>();

        // Every object whose whole chain of parents is active, depth first in child order.
        public static List<GameObject> Active()
        {
            var found = new List<GameObject>();
            foreach (GameObject g in roots)
                AddActive(g, found);
            return found;
        }

        static void AddActive(GameObject g, List<GameObject> found)
        {
            if (!g.activeSelf)
                return;
            found.Add(g);
            foreach (Transform child in g.transform.children)
                AddActive(child.gameObject, found);
        }

        public static void RunFrame()
        {
            var behaviours = new List<MonoBehaviour>();
            foreach (GameObject g in Active())
                foreach (Component c in g.components)
                    if (c is MonoBehaviour b)
                        behaviours.Add(b);
            foreach (MonoBehaviour b in behaviours)
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Awake");
                    Call(b, "Start");
                }
            foreach (MonoBehaviour b in behaviours)
                if (b.gameObject.activeInHierarchy)
                    Call(b, "Update");
        }

        static void Call(MonoBehaviour b, string method)
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            b.GetType().GetMethod(method, flags)?.Invoke(b, null);
        }

        // Empties the engine, kept objects and played sounds too, as a fresh start of the player.
        public static void Reset()
        {
            roots.Clear();
            AudioSource.played.Clear();
        }
    }
}
