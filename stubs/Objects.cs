// Stand-in for Unity's scene objects and components, only the members that src/ and example/ call.
// Nothing is rendered and no physics is simulated: sounds print a line, a Rigidbody only sums
// impulses, an Animator is an enabled flag. See shared/DESIGN.md, "Engine stand-in".
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static Object Instantiate(Object original)
        {
            return Instantiate(original, ((GameObject)original).transform.position, Quaternion.identity);
        }

        /// <summary>Copies the object and its components into the scene as NAME(Clone).</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
            copy.transform.position = position;
            foreach (Component component in source.components.Where(c => !(c is Transform)))
            {
                copy.Add(component.CopyTo(copy));
            }
            copy.SetActive(source.activeSelf);
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A new object joins the loaded scene, as in Unity.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Player.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Add(new T());
        }

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Rigidbody rigidbody => GetComponent<Rigidbody>();

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            if (copy is MonoBehaviour script)
            {
                script.started = false;
            }
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message)
        {
            Player.Say("print " + message);
        }

        /// <summary>Calls the method after that many seconds of scaled time.</summary>
        public void Invoke(string methodName, float time)
        {
            Player.invokes.Add((this, methodName, Player.time + time));
        }

        /// <summary>Runs the routine to its first yield now, then on in the frames after.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Player.Resume(this, routine);
        }
    }

    /// <summary>Hides a public field from the Inspector; nothing else here reads it.</summary>
    public sealed class HideInInspector : System.Attribute
    {
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class Collision
    {
        internal Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    public enum ForceMode
    {
        Impulse
    }

    /// <summary>Mass 1: an impulse adds to the velocity, a torque to the angular velocity.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }

        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity += force;
        }

        public void AddTorque(float x, float y, float z)
        {
            angularVelocity += new Vector3(x, y, z);
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Player.Say("sound " + clip.name);
        }

        public void Play()
        {
            Player.Say("sound " + clip.name);
        }
    }

    public class Animator : Behaviour
    {
    }

    /// <summary>Orthographic, 100 screen pixels to a world unit, looking along +z.</summary>
    public class Camera : Behaviour
    {
        public static Camera main => Player.objects
            .Where(o => o.activeSelf && o.tag == "MainCamera")
            .Select(o => o.GetComponent<Camera>())
            .FirstOrDefault(c => c != null && c.enabled);

        public float nearClipPlane => 0.3f;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return transform.position + new Vector3(position.x / 100f, position.y / 100f, position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), new Vector3(0f, 0f, 1f));
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        public float value { get; set; }
    }

    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}
