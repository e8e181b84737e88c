// Stand-in for the Unity engine, not Unity itself: the components that the game's scripts read and
// write, written here from their calls. They keep their values; nothing simulates or renders them.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Component
    {
    }

    public struct JointMotor2D
    {
        public float motorSpeed;
        public float maxMotorTorque;
    }

    public struct JointSuspension2D
    {
        public float dampingRatio;
        public float frequency;
    }

    public class WheelJoint2D : Component
    {
        public JointMotor2D motor { get; set; }
        public JointSuspension2D suspension { get; set; }
        public Vector2 anchor { get; set; }
    }

    public class AudioSource : Component
    {
        public float pitch = 1f;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            bool value;
            return bools.TryGetValue(name, out value) && value;
        }
    }

    // An orthographic camera, 10 units high and 16:9 wide, centred on its own position.
    public class Camera : Component
    {
        const float height = 10f;
        const float width = height * 16 / 9;

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 centre = transform.position;
            return new Vector3((position.x - centre.x) / width + 0.5f, (position.y - centre.y) / height + 0.5f, position.z - centre.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (position.x - 0.5f) * width, centre.y + (position.y - 0.5f) * height, centre.z + position.z);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public float fillAmount = 1f;
    }
}
