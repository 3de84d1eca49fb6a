// Stand-in for the Unity player's frame loop: what Unity does between the scripts, run by the
// Player one frame (1/60 s of game time, scaled by Time.timeScale) at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static TextWriter Out = Console.Out;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static double now;
        static long frameCount;
        internal static Vector3 pointer;
        internal static KeyCode? keyHeld;
        static GameObject touched;
        static int touchPhase; // 0 none, 1 down, 2 held, 3 up

        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public long frame;
        }

        /// <summary>Clears every object, tween, routine and input, for a fresh start of the player.</summary>
        public static void Reset()
        {
            objects.Clear();
            pendingDestroy.Clear();
            routines.Clear();
            DG.Tweening.DOTween.Clear();
            now = 0;
            frameCount = 0;
            touched = null;
            touchPhase = 0;
            keyHeld = null;
            Time.timeScale = 1f;
            PlayerPrefs.Reload();
        }

        /// <summary>Loads a screen of the build list at once.</summary>
        public static void Load(int index) => SceneManagement.SceneManager.LoadNow(index);

        /// <summary>The first live object of that name, active or not; destroyed ones have left the list.</summary>
        public static GameObject FindAny(string name) => objects.FirstOrDefault(g => g.name == name);

        /// <summary>Active, with an enabled collider that is not scaled to nothing.</summary>
        public static bool CanTouch(GameObject go)
            => go.activeInHierarchy && go.GetComponent<BoxCollider>()?.enabled == true && go.transform.lossyScale.x != 0f && go.transform.lossyScale.y != 0f;

        /// <summary>Puts a finger down on the object at its own position.</summary>
        public static void Touch(GameObject go)
        {
            touched = go;
            pointer = go.transform.position;
            touchPhase = 1;
        }

        public static void MoveTouch(Vector3 position) => pointer = position;
        public static void Release() { if (touchPhase != 0) touchPhase = 3; }
        public static void HoldKey(KeyCode key) => keyHeld = key;

        public static void Frame()
        {
            frameCount++;
            now += Time.deltaTime;
            foreach (var b in Behaviours().Where(b => b.enabled && !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            Touches();
            foreach (var b in Behaviours().Where(b => b.enabled && b.started)) Call(b, "Update");
            DG.Tweening.DOTween.Step(Time.deltaTime);
            Routines();
            Clips();
            foreach (var obj in pendingDestroy.ToList()) Remove(obj);
            pendingDestroy.Clear();
            keyHeld = null;
            if (SceneManagement.SceneManager.pending is int index) Load(index);
        }

        static List<MonoBehaviour> Behaviours()
            => objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        static void Touches()
        {
            var go = touched;
            if (touchPhase == 0 || (touchPhase == 1 && !CanTouch(go)))
            {
                touchPhase = 0;
                return;
            }
            string message = touchPhase == 1 ? "OnMouseDown" : touchPhase == 2 ? "OnMouseDrag" : "OnMouseUp";
            touchPhase = touchPhase == 3 ? 0 : 2;
            if (go.destroyed || !go.activeInHierarchy) return;
            foreach (var b in go.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList()) Call(b, message);
        }

        static void Clips()
        {
            foreach (var g in objects.Where(g => g.activeInHierarchy).ToList())
            {
                foreach (var a in g.components.OfType<AudioSource>().Where(a => a.isPlaying)) a.time += Time.deltaTime;
                foreach (var a in g.components.OfType<Animator>().Where(a => a.enabled).ToList())
                {
                    a.time += Time.deltaTime;
                    if (a.clipLength <= 0f || a.time < a.clipLength - 1e-4f) continue;
                    a.time -= a.clipLength;
                    if (a.clipEvent != null) g.SendMessage(a.clipEvent);
                }
            }
        }

        internal static bool Kept(GameObject go) => go.kept || (go.transform.parent != null && Kept(go.transform.parent.gameObject));

        internal static void Remove(Object obj)
        {
            if (obj.destroyed) return;
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.Children.ToList()) Remove(child.gameObject);
                go.transform.parent = null;
                foreach (var c in go.components) c.destroyed = true;
                objects.Remove(go);
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
            }
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            if (Advance(r)) routines.Add(r);
            return new Coroutine();
        }

        internal static void StopRoutines(MonoBehaviour owner) => routines.RemoveAll(r => r.owner == owner);

        /// <summary>Runs the routine to its next yield; false once it has ended.</summary>
        static bool Advance(Routine r)
        {
            r.frame = frameCount;
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Report(e);
                return false;
            }
            // Any yielded value other than WaitForSeconds, a nested coroutine included, resumes on
            // the next frame here. Unity waits for a yielded coroutine to finish.
            r.resumeAt = now + (r.body.Current is WaitForSeconds w ? w.seconds : 0f);
            return true;
        }

        static void Routines()
        {
            foreach (var r in routines.ToList())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (r.frame < frameCount && now >= r.resumeAt - 1e-4 && !Advance(r)) routines.Remove(r);
            }
        }

        internal static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            if (methods.TryGetValue((type, name, parameters), out var found)) return found;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
            return methods[(type, name, parameters)] = found;
        }

        static void Call(MonoBehaviour b, string name) => Invoke(b, FindMethod(b.GetType(), name, 0), null);

        static bool Invoke(Component target, MethodInfo method, object[] args)
        {
            if (method == null) return false;
            try
            {
                var result = method.Invoke(target, args);
                if (result is IEnumerator routine && target is MonoBehaviour b) StartRoutine(b, routine);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
            return true;
        }

        internal static void Send(GameObject go, string name, object value, bool withValue)
        {
            bool received = false;
            foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
            {
                var withArg = withValue ? FindMethod(b.GetType(), name, 1) : null;
                received |= withArg != null
                    ? Invoke(b, withArg, new[] { value })
                    : Invoke(b, FindMethod(b.GetType(), name, 0), null);
            }
            if (!received) Out.WriteLine("SendMessage " + name + " has no receiver!");
        }

        /// <summary>Prints an exception the way Unity's console does; the frame goes on.</summary>
        public static void Report(Exception e)
        {
            // Only the first frame with a declaring type is printed, where Unity's console shows
            // the whole stack trace.
            var frame = new StackTrace(e).GetFrames().FirstOrDefault(f => f.GetMethod()?.DeclaringType != null);
            var at = frame == null ? "" : Environment.NewLine + frame.GetMethod().DeclaringType.Name + "." + frame.GetMethod().Name + " ()";
            Out.WriteLine(e.GetType().Name + ": " + e.Message + at);
        }
    }
}
