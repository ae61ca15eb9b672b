// A plain stand-in for the Unity engine's camera, input, physics, sound and animation, not a
// rebuild. It has no colliders, so Physics.Raycast never reports a hit.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
    }

    public struct Ray
    {
    }

    public struct RaycastHit
    {
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }

    public class Camera : Component
    {
        // The first camera on an active object of the loaded scene.
        public static Camera main
        {
            get
            {
                foreach (GameObject g in Engine.Active())
                    if (g.GetComponent<Camera>() != null)
                        return g.GetComponent<Camera>();
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray();
        }
    }

    public class AudioSource : Component
    {
        // Every Play in order, so the start can show which sounds played.
        public static List<AudioSource> played = new List<AudioSource>();

        public void Play()
        {
            played.Add(this);
        }
    }

    public class Animator : Component
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }
}
