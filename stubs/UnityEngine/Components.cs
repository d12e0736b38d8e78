// Stand-in for Unity's engine (UnityEngine), not Unity itself: the components the scripts use. Nothing
// is drawn, played on a device or simulated: each keeps the values set on it, and the host plays the
// physics by setting a wheel's rpm and slip.
using System;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;

        /// <summary>Whether a screen point lies on the texture: its position as a 0..1 viewport point, plus pixelInset.</summary>
        public bool HitTest(Vector3 screenPosition)
        {
            float left = transform.position.x * Screen.width + pixelInset.x;
            float bottom = transform.position.y * Screen.height + pixelInset.y;
            return screenPosition.x >= left && screenPosition.x < left + pixelInset.width
                && screenPosition.y >= bottom && screenPosition.y < bottom + pixelInset.height;
        }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
    }

    public static class GUI
    {
        public static Color color = new Color(1, 1, 1, 1);
        public static int depth;
        public static void DrawTexture(Rect position, Texture image) { }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float pitch = 1, volume = 1;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) =>
            Console.WriteLine("AudioSource.PlayClipAtPoint: " + clip?.name + " at " + position);
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class ParticleSystem : Component
    {
        public float startSpeed, emissionRate, duration = 5;
        public Color startColor;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic, useGravity = true;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public struct WheelHit
    {
        public float forwardSlip;
    }

    public class WheelCollider : Collider
    {
        public float motorTorque, brakeTorque, steerAngle;
        /// <summary>Set by the host, which plays the physics.</summary>
        public float rpm, forwardSlip;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit { forwardSlip = forwardSlip };
            return true;
        }

        /// <summary>The wheel's place, turned by its steering angle.</summary>
        public void GetWorldPose(out Vector3 pos, out Quaternion quat)
        {
            pos = transform.position;
            quat = transform.rotation * Quaternion.Euler(0, steerAngle, 0);
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }

    public class HideInInspector : Attribute { }
}
