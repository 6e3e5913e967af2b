// Stands in for the engine: bodies, colliders, animation, sound, rendering and the camera, kept as
// plain state. No gravity, collision detection, sound or drawing happens here.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// How a body moves: Static bodies stay put.
    /// </summary>
    public enum RigidbodyType2D
    {
        Dynamic,
        Kinematic,
        Static
    }

    /// <summary>
    /// A body of mass 1; the frame loop moves it by its velocity unless it is Static.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public RigidbodyType2D bodyType;

        public void AddForce(Vector2 force)
        {
            velocity += force * Time.deltaTime;
        }
    }

    /// <summary>
    /// A shape that touches others; the host's part delivers its contacts.
    /// </summary>
    public class Collider2D : Component
    {
    }

    /// <summary>
    /// A round collider.
    /// </summary>
    public class CircleCollider2D : Collider2D
    {
    }

    /// <summary>
    /// A contact between two bodies, as handed to OnCollisionEnter2D and OnCollisionExit2D.
    /// </summary>
    public class Collision2D
    {
        public GameObject gameObject { get; }

        public Collision2D(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }

    /// <summary>
    /// Keeps the animation parameters that the scripts set.
    /// </summary>
    public class Animator : Component
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.GetValueOrDefault(name);
        }
    }

    /// <summary>
    /// A sound asset.
    /// </summary>
    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Plays nothing, having no sound device, but keeps the clips asked for, in order.
    /// </summary>
    public class AudioSource : Component
    {
        public List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }

    /// <summary>
    /// Holds a colour.
    /// </summary>
    public class Material
    {
        public Color color;
    }

    /// <summary>
    /// Draws nothing; keeps its material.
    /// </summary>
    public class Renderer : Component
    {
        public Material material { get; } = new Material();
    }

    /// <summary>
    /// A renderer of a sprite.
    /// </summary>
    public class SpriteRenderer : Renderer
    {
    }

    /// <summary>
    /// An orthographic camera over a 1920 x 1080 screen, looking along z.
    /// </summary>
    public class Camera : Component
    {
        public float orthographicSize = 5;

        public int pixelWidth
        {
            get { return 1920; }
        }

        public int pixelHeight
        {
            get { return 1080; }
        }

        /// <summary>
        /// The enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.tag == "MainCamera"); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = 2 * orthographicSize / pixelHeight;
            Vector3 offset = new Vector3((position.x - pixelWidth / 2f) * unit, (position.y - pixelHeight / 2f) * unit, position.z);
            return transform.position + offset;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float unit = 2 * orthographicSize / pixelHeight;
            Vector3 offset = position - transform.position;
            return new Vector3(offset.x / unit + pixelWidth / 2f, offset.y / unit + pixelHeight / 2f, offset.z);
        }
    }
}
