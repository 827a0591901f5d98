// Stand-in for the game engine (UnityEngine, 4.x API): the objects of a scene and their components.
// Only the members that the scripts call, plus what the host in example/ needs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        private string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>Takes effect at the end of the frame; until then the object is still found.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.destroyed.Add(obj);
        }

        /// <summary>Makes an empty object named after the original, with "(Clone)", at position.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Unity copies the original with its components. Here the clone is empty, so for a
            // script original the result is null.
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            return original is Component ? clone.GetComponent(original.GetType()) : clone;
        }
    }

    public sealed class GameObject : Object
    {
        private static readonly Type[] builtIn =
        {
            typeof(Transform), typeof(Renderer), typeof(Collider), typeof(Light), typeof(Camera),
            typeof(AudioSource), typeof(Rigidbody), typeof(Animation), typeof(TextMesh)
        };

        internal readonly List<Component> components = new List<Component>();

        /// <summary>The new object joins the scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name);
        }

        public Transform transform { get { return (Transform)GetComponent(typeof(Transform)); } }
        public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
        public Collider collider { get { return (Collider)GetComponent(typeof(Collider)); } }
        public Light light { get { return (Light)GetComponent(typeof(Light)); } }
        public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }
        public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
        public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }
        public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }

        /// <summary>A script added before, or a built-in component, made enabled when first asked for.</summary>
        public Component GetComponent(Type type)
        {
            Component found = components.FirstOrDefault(type.IsInstanceOfType);
            // Unity gives null for a built-in component the object lacks. This stub adds one on
            // first request, so every object has a renderer, collider and the rest.
            if (found == null && builtIn.Contains(type)) found = Attach((Component)Activator.CreateInstance(type));
            return found;
        }

        public Component[] GetComponents(Type type)
        {
            return components.Where(type.IsInstanceOfType).ToArray();
        }

        /// <summary>The script gets Awake and Start at the start of the next frame.</summary>
        public Component AddComponent(Type type)
        {
            Component script = Attach((Component)Activator.CreateInstance(type));
            if (script is MonoBehaviour) Engine.fresh.Add((MonoBehaviour)script);
            return script;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>Calls the method of that name, whatever its access, on each script of the object.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList()) Engine.Call(script, methodName, value);
        }

        private Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public Transform transform { get { return gameObject.transform; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public Collider collider { get { return gameObject.collider; } }
        public Light light { get { return gameObject.light; } }
        public Camera camera { get { return gameObject.camera; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
        public Animation animation { get { return gameObject.animation; } }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine_Auto(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 eulerAngles { get; set; }

        /// <summary>The blue axis: yaw about y, then pitch about x, in degrees.</summary>
        public Vector3 forward
        {
            get
            {
                float pitch = eulerAngles.x * MathF.PI / 180f, yaw = eulerAngles.y * MathF.PI / 180f;
                return new Vector3(MathF.Sin(yaw) * MathF.Cos(pitch), -MathF.Sin(pitch), MathF.Cos(yaw) * MathF.Cos(pitch));
            }
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; } = new Material();
    }

    public class Material
    {
        public Color color { get; set; } = Color.white;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Light : Behaviour
    {
    }

    public class Camera : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public void Play()
        {
            Engine.Tell("sound " + name);
        }
    }

    public class Animation : Behaviour
    {
        public bool Play(string animation)
        {
            Engine.Tell("animation " + name + " " + animation);
            return true;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }

        public void AddForce(Vector3 force)
        {
            // Unity scales a force by mass and time step. Here it is added to velocity as it is.
            velocity = velocity + force;
        }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = string.Empty;
    }

    public class Texture : Object
    {
        public int width { get; private set; }
        public int height { get; private set; }

        protected Texture(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) : base(width, height)
        {
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
