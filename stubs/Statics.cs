// Stand-in for Unity's value types and static services, only the members that src/ and example/
// call: vectors, the raycast, layers, Fire1 input, PlayerPrefs (ints in memory), scene loading,
// time and the log. See shared/DESIGN.md, "Engine stand-in".
using System;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        internal float this[int axis] => axis == 0 ? x : axis == 1 ? y : z;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }

        public Vector3 origin { get; }
        public Vector3 direction { get; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>
        /// Hits the nearest enabled collider of an active object, on a layer in the mask, whose unit
        /// box around its position the ray crosses within maxDistance.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            foreach (GameObject o in Player.objects)
            {
                Collider collider = o.GetComponent<Collider>();
                if (collider == null || !collider.enabled || !o.activeSelf || (layerMask & (1 << o.layer)) == 0)
                {
                    continue;
                }
                // Every collider is treated as a unit cube around its object's position, whatever
                // its type or size, while Unity tests the collider's real shape.
                float distance = Distance(ray, o.transform.position);
                if (distance <= nearest && !float.IsPositiveInfinity(distance))
                {
                    nearest = distance;
                    hitInfo.collider = collider;
                }
            }
            return hitInfo.collider != null;
        }

        /// <summary>How far along the ray it enters the unit box around centre; infinity on a miss.</summary>
        static float Distance(Ray ray, Vector3 centre)
        {
            float enter = 0f;
            float leave = float.PositiveInfinity;
            for (int axis = 0; axis < 3; axis++)
            {
                float origin = ray.origin[axis] - centre[axis];
                float direction = ray.direction[axis];
                if (direction == 0f)
                {
                    if (Math.Abs(origin) > 0.5f)
                    {
                        return float.PositiveInfinity;
                    }
                    continue;
                }
                float a = (-0.5f - origin) / direction;
                float b = (0.5f - origin) / direction;
                enter = Math.Max(enter, Math.Min(a, b));
                leave = Math.Min(leave, Math.Max(a, b));
            }
            return enter <= leave ? enter : float.PositiveInfinity;
        }
    }

    public struct LayerMask
    {
        static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        public static int NameToLayer(string layerName)
        {
            return Array.IndexOf(builtIn, layerName);
        }

        public static int GetMask(params string[] layerNames)
        {
            return layerNames.Select(NameToLayer).Where(l => l >= 0).Aggregate(0, (mask, l) => mask | 1 << l);
        }
    }

    /// <summary>Fire1 is the mouse button; the host presses and releases it through Player.</summary>
    public static class Input
    {
        internal static bool down;
        internal static bool up;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetButtonDown(string buttonName)
        {
            // Any name other than Fire1 gives false here, while Unity reports an error for a
            // button that is not set up in its input settings.
            return buttonName == "Fire1" && down;
        }

        public static bool GetButtonUp(string buttonName)
        {
            return buttonName == "Fire1" && up;
        }
    }

    /// <summary>Ints kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly System.Collections.Generic.Dictionary<string, int> ints = new System.Collections.Generic.Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    /// <summary>Build list: index 0 "mainmenu", index N "levelN". A load takes effect when the frame or host command ends.</summary>
    public static class Application
    {
        internal static readonly string[] scenes = Enumerable.Range(0, 31).Select(i => i == 0 ? "mainmenu" : "level" + i).ToArray();

        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name)
        {
            if (scenes.Contains(name))
            {
                Player.pending = name;
            }
            else
            {
                Player.Say("scene " + name + " is not in the build list");
            }
        }

        public static void LoadLevel(int index)
        {
            LoadLevel(index >= 0 && index < scenes.Length ? scenes[index] : index.ToString());
        }

        public static void Quit()
        {
            Player.quit = true;
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
        /// <summary>
        /// This is a fixed sixtieth of a second scaled by timeScale, while Unity's deltaTime is the
        /// measured length of the last frame.
        /// </summary>
        public static float deltaTime => Player.step * timeScale;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Player.Say("log " + message);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
