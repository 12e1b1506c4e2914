// Stand-in for the Unity engine (UnityEngine): colliders (axis-aligned world boxes), Rigidbody (no
// simulation: it marks the objects whose colliders look for triggers), the Physics overlap
// queries, the trigger pass run every fixed step, and LayerMask over the host's layer table.
// Written from the callers, not from Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        [SerializeField] private bool m_Enabled = true;
        [SerializeField] private bool m_IsTrigger;

        public bool enabled => m_Enabled;
        public bool isTrigger { get => m_IsTrigger; set => m_IsTrigger = value; }
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }

    public sealed class BoxCollider : Collider
    {
        [SerializeField] private Vector3 m_Center = Vector3.zero;
        [SerializeField] private Vector3 m_Size = Vector3.one;

        public Vector3 center { set => m_Center = value; }
        public Vector3 size { set => m_Size = value; }

        // transform.position + Scale(center, lossyScale), the size scaled by lossyScale; a turned
        // box gives the axis-aligned box around it.
        public override Bounds bounds
        {
            get
            {
                Quaternion q = transform.rotation;
                Vector3 scale = transform.lossyScale;
                Vector3 half = Vector3.Scale(m_Size, scale) * 0.5f;
                Vector3 ax = q * new Vector3(half.x, 0f, 0f), ay = q * new Vector3(0f, half.y, 0f), az = q * new Vector3(0f, 0f, half.z);
                Vector3 extents = new Vector3(Math.Abs(ax.x) + Math.Abs(ay.x) + Math.Abs(az.x), Math.Abs(ax.y) + Math.Abs(ay.y) + Math.Abs(az.y), Math.Abs(ax.z) + Math.Abs(ay.z) + Math.Abs(az.z));
                return new Bounds(transform.position + q * Vector3.Scale(m_Center, scale), extents * 2f);
            }
        }
    }

    public sealed class Rigidbody : Component
    {
    }

    public static class Physics
    {
        internal const int AllLayers = -1;

        // True when an active, enabled collider on a layer in the mask touches the capsule.
        public static bool CheckCapsule(Vector3 start, Vector3 end, float radius, int layerMask)
        {
            Bounds reach = new Bounds(start, Vector3.zero);
            reach.Encapsulate(end);
            reach.Expand(radius * 2f);
            return World.Colliders(layerMask).Exists(c => c.Key.bounds is Bounds box && box.Intersects(reach) && SegmentDistance(box, start, end) <= radius);
        }

        // The distance from a box to a segment is convex along the segment: a ternary search.
        private static float SegmentDistance(Bounds box, Vector3 a, Vector3 b)
        {
            float lo = 0f, hi = 1f;
            for (int i = 0; i < 40 && hi - lo > 1e-5f; i++)
            {
                float m1 = lo + (hi - lo) / 3f, m2 = hi - (hi - lo) / 3f;
                if (box.SqrDistance(Vector3.LerpUnclamped(a, b, m1)) <= box.SqrDistance(Vector3.LerpUnclamped(a, b, m2))) hi = m2;
                else lo = m1;
            }
            float best = Math.Min(Math.Min(box.SqrDistance(a), box.SqrDistance(b)), box.SqrDistance(Vector3.Lerp(a, b, (lo + hi) / 2f)));
            return Mathf.Sqrt(best);
        }

        private static HashSet<long> s_Overlaps = new HashSet<long>();

        internal static void Reset() => s_Overlaps = new HashSet<long>();

        // Every fixed step: the colliders of objects with a Rigidbody against the others; where
        // either is a trigger and the boxes newly overlap, OnTriggerEnter(other) to both objects.
        internal static void Step()
        {
            List<KeyValuePair<Collider, Rigidbody>> all = World.Colliders(AllLayers);
            HashSet<long> now = new HashSet<long>();
            List<Collider[]> entered = new List<Collider[]>();
            Bounds[] boxes = all.Exists(p => p.Value != null) ? all.ConvertAll(p => p.Key.bounds).ToArray() : null;
            for (int i = 0; boxes != null && i < all.Count; i++)
            {
                for (int j = 0; j < all.Count && all[i].Value != null; j++)
                {
                    Collider x = all[i].Key, y = all[j].Key;
                    if (ReferenceEquals(all[i].Value, all[j].Value) || !(x.isTrigger || y.isTrigger)) continue;
                    long key = ((long)Math.Min(x.GetInstanceID(), y.GetInstanceID()) << 32) | (uint)Math.Max(x.GetInstanceID(), y.GetInstanceID());
                    if (now.Contains(key) || !boxes[i].Intersects(boxes[j])) continue;
                    now.Add(key);
                    if (!s_Overlaps.Contains(key)) entered.Add(new[] { x, y });
                }
            }
            s_Overlaps = now;
            foreach (Collider[] pair in entered)
            {
                World.SendTrigger(pair[0], pair[1]);
                World.SendTrigger(pair[1], pair[0]);
            }
        }
    }

    [Serializable]
    public struct LayerMask
    {
        [SerializeField] private int m_Mask;

        public static implicit operator int(LayerMask mask) => mask.m_Mask;
        public static implicit operator LayerMask(int mask) => new LayerMask { m_Mask = mask };

        // The layer table is the host's project settings (EngineHost.SetLayer); -1 when unknown.
        public static int NameToLayer(string layerName) => World.NameToLayer(layerName);
    }
}
