// Stand-in for the Unity engine's player loop, not a Unity type: the host boots it with the scenes in build
// order and steps its frames on its own clock, calling the scripts' messages as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame lasts exactly this long and Time.deltaTime stays at it, unlike Unity, where
        /// frame time varies and only the fixed step defaults to this value.
        /// </summary>
        public const float frameTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pending = new List<Object>();
        internal static int sceneIndex, loadIndex = -1;
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static Action[] scenes;
        static GameObject hovered;
        static int frame;

        // A new run of the player: nothing saved yet, scene 0 loaded.
        public static void Boot(params Action[] buildOrder)
        {
            scenes = buildOrder;
            frame = 0;
            Time.time = 0;
            Time.deltaTime = frameTime;
            PlayerPrefs.floats.Clear();
            AudioListener.volume = 1;
            Cursor.visible = true;
            Input.mousePosition = default;
            Input.down = Input.up = false;
            pending.Clear();
            Load(0);
        }

        // Mouse button 0 goes down, or up, for the next frame.
        public static void Press() => Input.down = true;

        public static void Release() => Input.up = true;

        public static void Run(float seconds)
        {
            for (int n = (int)MathF.Round(seconds / frameTime); n > 0; n--)
                Step();
        }

        public static void Step()
        {
            Time.time = ++frame * frameTime;
            foreach (MonoBehaviour behaviour in Live<MonoBehaviour>().Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            // FixedUpdate runs exactly once per frame here, while Unity may run it zero or several
            // times in a frame to keep its fixed rate.
            Send("FixedUpdate");
            PhysicsStep();
            MouseStep();
            Send("Update");
            var due = routines.Where(r => r.at <= Time.time).ToList();
            routines.RemoveAll(r => r.at <= Time.time);
            foreach (var (owner, routine, _) in due)
                if (owner && owner.gameObject.activeSelf)
                    Resume(owner, routine);
            foreach (Object obj in pending)
            {
                obj.destroyed = true;
                objects.Remove(obj as GameObject);
            }
            pending.Clear();
            if (loadIndex >= 0)
                Load(loadIndex);
            Input.down = Input.up = false;
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
        }

        internal static List<T> Live<T>() => objects.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().ToList();

        static void Load(int index)
        {
            objects.ForEach(g => g.destroyed = true);
            objects.Clear();
            routines.Clear();
            touching.Clear();
            hovered = null;
            sceneIndex = index;
            loadIndex = -1;
            scenes[index]();
        }

        static void PhysicsStep()
        {
            foreach (Rigidbody2D body in Live<Rigidbody2D>())
            {
                body.transform.position = body.target ?? (Vector2)body.transform.position + body.velocity * Time.deltaTime;
                body.target = null;
            }
            var now = new HashSet<(Collider2D, Collider2D)>();
            var colliders = Live<Collider2D>();
            // Any collider that overlaps a trigger fires OnTriggerEnter2D here, with no
            // Rigidbody2D needed and no Stay or Exit messages, unlike Unity.
            foreach (Collider2D trigger in colliders.Where(c => c.isTrigger))
                foreach (Collider2D other in colliders.Where(c => c.gameObject != trigger.gameObject && c.Overlaps(trigger)))
                    if (now.Add((trigger, other)) && !touching.Contains((trigger, other)))
                    {
                        Send(trigger.gameObject, "OnTriggerEnter2D", other);
                        Send(other.gameObject, "OnTriggerEnter2D", trigger);
                    }
            touching = now;
        }

        // OnMouseOver each frame to the object under the mouse, OnMouseExit when the mouse leaves it.
        static void MouseStep()
        {
            // Only OnMouseOver and OnMouseExit are sent here; Unity also sends OnMouseEnter,
            // OnMouseDown, OnMouseUp and OnMouseDrag.
            Collider2D hit = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
            GameObject over = hit ? hit.gameObject : null;
            if (hovered && hovered != over)
                Send(hovered, "OnMouseExit");
            hovered = over;
            if (over)
                Send(over, "OnMouseOver");
        }

        static void Send(string message) => Live<MonoBehaviour>().Where(b => b.started).ToList().ForEach(b => Send(b, message));

        static void Send(GameObject target, string message, params object[] args) =>
            target.components.OfType<MonoBehaviour>().ToList().ForEach(b => Send(b, message, args));

        static void Send(MonoBehaviour target, string message, params object[] args)
        {
            if (target.gameObject.activeSelf)
                target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
