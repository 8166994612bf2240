// Stand-in for the Unity engine's components: plain physics with no engine behind it (a body's
// velocity moves it and its wheels' brakes slow it; the host sets what a wheel stands on), sound,
// animation, cameras, canvases, renderers and textures, each showing its state in ToString.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public Vector3 centerOfMass;

        public void AddForce(Vector3 force) { velocity = velocity + force / mass * Time.deltaTime; }

        internal void Step(float dt)
        {
            // Unlike Unity's wheel physics, only summed brakeTorque acts here, taking brakeTorque
            // over mass times dt off the speed each frame (four wheels at 100 on mass 100: 0.08 a
            // frame); motorTorque and steerAngle move nothing.
            float braking = GetComponentsInChildren<WheelCollider>().Sum(w => w.brakeTorque) / mass * dt;
            float speed = velocity.magnitude;
            velocity = speed <= braking ? Vector3.zero : velocity * ((speed - braking) / speed);
            transform.position = transform.position + velocity * dt;
        }

        public override string ToString() { return "Rigidbody: velocity " + velocity + ", speed " + velocity.magnitude.ToString("0.##"); }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public override string ToString() { return GetType().Name + (enabled ? "" : " (disabled)"); }
    }

    public class BoxCollider : Collider { }
    public class CapsuleCollider : Collider { }

    public class WheelCollider : Collider
    {
        public float radius = 0.5f, rpm, motorTorque, brakeTorque, steerAngle;
        internal Collider ground;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit { collider = ground };
            // Reports whatever ground the host set with Engine.SetGround, where Unity finds it by
            // casting from the wheel.
            return ground;
        }

        public override string ToString()
        {
            return "WheelCollider: motor " + motorTorque + ", brake " + brakeTorque + ", steer " + steerAngle.ToString("0.##") + (ground ? ", on " + ground.name : "");
        }
    }

    public struct WheelHit
    {
        public Collider collider;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
        public override string ToString() { return "MeshRenderer" + (enabled ? "" : " (disabled)"); }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public float pitch = 1, volume = 1, minDistance = 1, dopplerLevel = 1;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public override string ToString()
        {
            return "AudioSource: " + (isPlaying ? "playing" : "stopped") + ", pitch " + pitch.ToString("0.##") + ", volume " + volume.ToString("0.##");
        }
    }

    public class Animation : Behaviour
    {
        public string played = "";
        public void Play() { Play("default"); }
        public void Play(string clip) { played = played == "" ? clip : played + ", " + clip; }
        public override string ToString() { return "Animation: played " + played; }
    }

    public class Camera : Behaviour { }
    public class Canvas : Behaviour { }

    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
        public override string ToString() { return name; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class SerializeField : Attribute { }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser { }
}
