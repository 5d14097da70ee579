// Stand-in for the Unity engine's player loop, the host's part (not rebuilt): game time moves only
// through run, in frames of 0.1 s, and nothing waits for real time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		private static readonly long FRAME_MS = 100;

		private class Routine
		{
			public IEnumerator body;
			public long resumeAt;
		}

		private static long s_now;
		private static List<MonoBehaviour> s_newBehaviours = new List<MonoBehaviour>();
		private static List<Routine> s_routines = new List<Routine>();

		/// <summary>
		/// Advances game time by the given seconds, one frame at a time, at least one frame. Each frame first
		/// calls Start on the behaviours added since the last one, then resumes the coroutines that are due.
		/// </summary>
		public static void run(float seconds)
		{
			long end = s_now + (long)Math.Round(seconds * 1000);
			do
			{
				List<MonoBehaviour> starting = new List<MonoBehaviour>(s_newBehaviours);
				s_newBehaviours.Clear();
				foreach (MonoBehaviour behaviour in starting)
				{
					MethodInfo start = behaviour.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
					if (start != null)
					{
						start.Invoke(behaviour, null);
					}
				}
				foreach (Routine routine in new List<Routine>(s_routines))
				{
					if (routine.resumeAt <= s_now)
					{
						s_routines.Remove(routine);
						resume(routine.body);
					}
				}
				s_now += FRAME_MS;
			}
			while (s_now < end);
		}

		internal static void addBehaviour(MonoBehaviour behaviour)
		{
			s_newBehaviours.Add(behaviour);
		}

		/// <summary>
		/// Runs the coroutine up to its next yield and schedules it: null resumes it on the next frame,
		/// WaitForSeconds once that much game time has passed.
		/// </summary>
		internal static void resume(IEnumerator body)
		{
			if (!body.MoveNext())
			{
				return;
			}
			WaitForSeconds wait = body.Current as WaitForSeconds;
			long delay = wait != null ? (long)Math.Round(wait.seconds * 1000) : FRAME_MS;
			s_routines.Add(new Routine { body = body, resumeAt = s_now + delay });
		}
	}
}
