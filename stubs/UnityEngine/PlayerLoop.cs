// Stand-in for the Unity engine's player loop (a host program, not rebuilt): each frame runs Start
// once, then Update of every component, then the coroutines, then OnGUI, at about 60 frames a
// second on the real clock.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private const double FrameSeconds = 1.0 / 60;
        private static readonly Stopwatch pace = Stopwatch.StartNew();

        public static void Run(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                RunFrame();
            }
        }

        public static void RunFrame()
        {
            double wait = FrameSeconds - pace.Elapsed.TotalSeconds;
            if (wait > 0)
            {
                Thread.Sleep(TimeSpan.FromSeconds(wait));
            }
            pace.Restart();

            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (go.activeSelf)
                {
                    live.AddRange(go.components);
                }
            }
            foreach (MonoBehaviour component in live)
            {
                if (!component.started)
                {
                    component.started = true;
                    Message(component, "Start");
                }
            }
            foreach (MonoBehaviour component in live)
            {
                Message(component, "Update");
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (!coroutine.Waiting && !coroutine.Step())
                {
                    coroutines.Remove(coroutine);
                }
            }
            GUI.drawn.Clear();
            foreach (MonoBehaviour component in live)
            {
                Message(component, "OnGUI");
            }
        }

        /// <summary>
        /// Calls a message method (Awake, Start, Update, OnGUI) if the component has one; an
        /// exception is logged and the frame goes on, as in Unity.
        /// </summary>
        internal static void Message(MonoBehaviour component, string name)
        {
            MethodInfo method = component.GetType().GetMethod(name,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                method?.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }
    }
}
