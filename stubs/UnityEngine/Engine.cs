// Stand-in for the Unity engine (not its code): the frame loop, scenes by build index, and 2D physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new();
        public static readonly List<Action> scenes = new();
        public static int scene = -1;
        public static bool quit;
        internal static int next = -1;
        internal static readonly List<GameObject> doomed = new();
        static readonly List<(IEnumerator routine, double at)> routines = new();
        static double time;

        public static void Frame()
        {
            time += Time.deltaTime;
            var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var s in scripts.Where(s => !s.started))
            {
                s.started = true;
                Send(s, "Start");
            }
            // Each frame runs FixedUpdate once, unlike Unity, which runs it on its own fixed
            // timestep, zero or more times a frame.
            foreach (var s in scripts) Send(s, "FixedUpdate");
            Physics2D.Step();
            foreach (var s in scripts) Send(s, "Update");
            foreach (var r in routines.Where(r => r.at <= time + 1e-6).ToList())
            {
                routines.Remove(r);
                Resume(r.routine);
            }
            foreach (var o in doomed)
            {
                objects.Remove(o);
                o.destroyed = true;
            }
            doomed.Clear();
            Input.pressed.Clear();
            if (next < 0) return;
            objects.Clear();
            routines.Clear();
            Physics2D.touching.Clear();
            scene = next;
            next = -1;
            scenes[scene]();
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext()) routines.Add((routine, time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
        }

        // Messages are found by name, private ones too.
        internal static void Send(Component c, string message, params object[] args) =>
            c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
    }

    public static class Physics2D
    {
        const float gravity = -9.81f;
        internal static readonly HashSet<(Collider2D, Collider2D)> touching = new();

        static List<Collider2D> Colliders() => Engine.objects.Select(o => o.GetComponent<Collider2D>()).Where(c => c).ToList();

        static Vector2 Center(Collider2D c) => c.transform.position;
        static void Place(Transform t, Vector2 p) => t.position = new Vector3(p.x, p.y, t.position.z);

        static bool Overlaps(Collider2D a, Collider2D b) =>
            Math.Abs(Center(a).x - Center(b).x) < (a.size.x + b.size.x) / 2 &&
            Math.Abs(Center(a).y - Center(b).y) < (a.size.y + b.size.y) / 2;

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
            Colliders().FirstOrDefault(c => (layerMask & 1 << c.gameObject.layer) != 0 &&
                Math.Pow(Math.Max(Math.Abs(point.x - Center(c).x) - c.size.x / 2, 0), 2) +
                Math.Pow(Math.Max(Math.Abs(point.y - Center(c).y) - c.size.y / 2, 0), 2) <= radius * radius);

        // Bodies fall and move by their velocity, one axis at a time, stopped by solid colliders;
        // then boxes that start or stop touching a trigger are told so.
        internal static void Step()
        {
            var colliders = Colliders();
            foreach (var body in Engine.objects.Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b).ToList())
            {
                var box = body.GetComponent<Collider2D>();
                body.velocity.y += gravity * Time.deltaTime;
                for (int i = 0; i < 2; i++)
                {
                    Vector2 p = body.transform.position;
                    p[i] += body.velocity[i] * Time.deltaTime;
                    Place(body.transform, p);
                    var wall = colliders.FirstOrDefault(c => !ReferenceEquals(c, box) && !c.isTrigger && Overlaps(box, c));
                    if (!wall) continue;
                    p[i] = Center(wall)[i] - Math.Sign(body.velocity[i]) * (wall.size[i] + box.size[i]) / 2;
                    body.velocity[i] = 0;
                    Place(body.transform, p);
                }
            }
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if ((colliders[i].isTrigger || colliders[j].isTrigger) && Overlaps(colliders[i], colliders[j]))
                        now.Add((colliders[i], colliders[j]));
            // Any overlapping pair that includes a trigger is told, even if neither object has a
            // Rigidbody2D; Unity sends trigger messages only when one of them has a Rigidbody2D.
            foreach (var (a, b) in now.Except(touching).ToList()) Tell(a, b, "OnTriggerEnter2D");
            foreach (var (a, b) in touching.Except(now).ToList()) Tell(a, b, "OnTriggerExit2D");
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Tell(Collider2D a, Collider2D b, string message)
        {
            foreach (var s in a.gameObject.components.OfType<MonoBehaviour>()) Engine.Send(s, message, b);
            foreach (var s in b.gameObject.components.OfType<MonoBehaviour>()) Engine.Send(s, message, a);
        }
    }
}
