// Stand-in for the Unity engine (UnityEngine): Physics.Raycast, RaycastHit, LayerMask, the
// CharacterController and the NavMeshAgent. There is no physics world: a ray is tested against the
// bounds of the active colliders, a controller moves by what it is told, and an agent steers nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, Mathf.Infinity, ~(1 << 2));
        }

        /// <summary>The nearest collider whose bounds the ray enters; as in Unity, one holding the origin is not hit.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float best = maxDistance;
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                Bounds b = c.bounds;
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0 || b.Contains(ray.origin)) continue;
                if (!Enter(b, ray, out float d) || d > best) continue;
                best = d;
                hitInfo = new RaycastHit { point = ray.GetPoint(d), distance = d, collider = c };
            }
            return hitInfo.collider != null;
        }

        static bool Enter(Bounds b, Ray r, out float near)
        {
            near = 0f;
            float far = float.PositiveInfinity;
            Vector3 lo = b.min, hi = b.max, o = r.origin, d = r.direction;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) return false;
                    continue;
                }
                float a = (lo[i] - o[i]) / d[i], e = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(a, e));
                far = Math.Min(far, Math.Max(a, e));
            }
            return near <= far;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public float distance { get; set; }
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public struct LayerMask
    {
        static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null };

        /// <summary>Unity's built-in layers keep their numbers; the project's own get 8, 9, ... as they are first asked for.</summary>
        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            int i = names.IndexOf(layerName);
            if (i >= 0 || names.Count == 32) return i;
            names.Add(layerName);
            return names.Count - 1;
        }
    }

    public class CharacterController : Collider
    {
        public float radius { get; set; } = 0.5f;
        public void Move(Vector3 motion) { transform.position += motion; }
    }

    public class NavMeshAgent : Behaviour { }
}
