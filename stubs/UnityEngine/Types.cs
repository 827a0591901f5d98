// Stand-in for the game engine (UnityEngine, 4.x API): its value types and the raycast.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
        public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }

        public float magnitude { get { return MathF.Sqrt(Dot(this, this)); } }

        public static float Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero { get { return new Vector2(0f, 0f); } }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }

    public struct Quaternion
    {
        /// <summary>
        /// This stub's Quaternion carries no components, so identity is just an empty value;
        /// Unity's identity is the rotation (0, 0, 0, 1).
        /// </summary>
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
        public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
        public static Color blue { get { return new Color(0f, 0f, 1f, 1f); } }
        public static Color yellow { get { return new Color(1f, 0.92f, 0.016f, 1f); } }
        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    /// <summary>
    /// A hit in this stub holds only the collider and its distance; Unity's RaycastHit also gives
    /// the point, the normal and more.
    /// </summary>
    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        private const float Radius = 0.5f;

        /// <summary>
        /// The nearest enabled collider of a live object along the ray. Each collider is a sphere of
        /// radius 0.5 around its object; a ray that starts inside one passes through it.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit { distance = float.PositiveInfinity };
            Vector3 unit = direction * (1f / direction.magnitude);
            foreach (GameObject obj in Engine.objects)
            {
                Vector3 toCentre = obj.transform.position - origin;
                float along = Vector3.Dot(toCentre, unit);
                float offLine = Vector3.Dot(toCentre, toCentre) - along * along;
                if (!obj.collider.enabled || toCentre.magnitude < Radius || along < 0f || offLine > Radius * Radius) continue;
                float distance = along - MathF.Sqrt(Radius * Radius - offLine);
                if (distance < hitInfo.distance) hitInfo = new RaycastHit { collider = obj.collider, distance = distance };
            }
            return hitInfo.collider != null;
        }
    }
}
