// A plain stand-in for the Unity engine, which these machines lack: box colliders, triggers,
// rigidbody motion, the mouse ray and the camera.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // A box of the given size around its object's position.
    public class Collider : Component
    {
        public Vector3 size = new(1, 1, 1);
        internal float Min(int axis) => transform.position[axis] - size[axis] / 2;
        internal float Max(int axis) => transform.position[axis] + size[axis] / 2;
    }

    public class Rigidbody : Component
    {
        public float mass = 1;
        public Vector3 velocity;

        // The change of velocity that the force gives over one fixed step.
        public void AddForce(Vector3 force) => velocity += force * (Time.deltaTime / mass);
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public class Camera : Component
    {
        public float fieldOfView = 60;

        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent(typeof(Camera)) as Camera;

        // Looks along +z from the camera's position, over the whole screen.
        public Ray ScreenPointToRay(Vector3 point)
        {
            float perPixel = MathF.Tan(fieldOfView * MathF.PI / 360) / (Screen.height / 2f);
            var direction = new Vector3((point.x - Screen.width / 2f) * perPixel, (point.y - Screen.height / 2f) * perPixel, 1);
            return new Ray(transform.position, direction);
        }
    }

    public static class Physics
    {
        internal static HashSet<(Collider, Collider)> touching = new();

        // Moves the bodies, then tells both sides of each pair of boxes that began or stopped overlapping.
        internal static void Simulate()
        {
            foreach (var body in Engine.Components<Rigidbody>()) body.transform.position += body.velocity * Time.deltaTime;
            var boxes = Engine.Components<Collider>().ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (Enumerable.Range(0, 3).All(a => boxes[i].Min(a) < boxes[j].Max(a) && boxes[j].Min(a) < boxes[i].Max(a)))
                        now.Add((boxes[i], boxes[j]));
            foreach (var (a, b) in now.Except(touching)) Tell(a, b, "OnTriggerEnter");
            foreach (var (a, b) in touching.Except(now)) if (a && b) Tell(a, b, "OnTriggerExit");
            touching = now;
        }

        static void Tell(Collider a, Collider b, string message)
        {
            a.gameObject.Send(message, b);
            b.gameObject.Send(message, a);
        }

        // The nearest box on the ray within the distance, and the point where the ray enters it.
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
        {
            hit = default;
            bool found = false;
            foreach (var box in Engine.Components<Collider>())
            {
                float near = 0, far = distance;
                for (int a = 0; a < 3; a++)
                {
                    float from = ray.origin[a], step = ray.direction[a];
                    if (step == 0)
                    {
                        if (from < box.Min(a) || from > box.Max(a)) far = -1;
                        continue;
                    }
                    float t1 = (box.Min(a) - from) / step, t2 = (box.Max(a) - from) / step;
                    near = MathF.Max(near, MathF.Min(t1, t2));
                    far = MathF.Min(far, MathF.Max(t1, t2));
                }
                if (near > far) continue;
                found = true;
                distance = near;
                hit.point = ray.origin + ray.direction * near;
            }
            return found;
        }
    }
}
