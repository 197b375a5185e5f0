// A plain stand-in for the Unity engine: vectors, math, random numbers and rays.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero => new Vector2(0, 0);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;

        public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);

        public static float MoveTowards(float current, float target, float maxDelta) =>
            Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // min and max included
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);

        // max excluded
        public static int Range(int min, int max) => max > min ? random.Next(min, max) : min;
    }

    public struct Ray
    {
        internal Vector3 origin;

        internal bool Hits(Vector3 center, Vector2 size) =>
            Math.Abs(origin.x - center.x) <= size.x / 2 && Math.Abs(origin.y - center.y) <= size.y / 2;
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics
    {
        // The first enabled 3D box under the ray.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            // Unity returns the nearest hit along the ray's direction, but this stub ignores
            // direction and takes the first enabled box in engine order whose footprint holds the
            // ray origin's x and y.
            var box = Engine.Enabled<BoxCollider>().FirstOrDefault(b => ray.Hits(b.transform.position, b.size));
            hitInfo = new RaycastHit { point = box ? new Vector3(ray.origin.x, ray.origin.y, box.transform.position.z) : new Vector3() };
            return box;
        }
    }

    /// <summary>
    /// The distance argument is ignored here, unlike Unity, which limits the hit to it.
    /// </summary>
    public static class Physics2D
    {
        // The first enabled box under the ray, else none.
        public static RaycastHit2D GetRayIntersection(Ray ray, float distance) =>
            new RaycastHit2D { collider = Engine.Enabled<Collider2D>().FirstOrDefault(b => ray.Hits(b.transform.position, b.size)) };
    }
}
