// Stand-in for the Unity engine's MonoBehaviour: messages by name, Invoke and coroutines on scaled time.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		internal override void Cloned()
		{
			awoken = false;
			started = false;
		}

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Host.Invocation { target = this, method = methodName, due = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Host.invokes.RemoveAll(i => (object)i.target == this && i.method == methodName);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Host.Call(this, methodName));
		}

		// Runs the routine at once up to its first yield, as the engine does.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			// This stub starts and steps the routine even when the object is inactive, unlike
			// Unity, which logs an error and does not start it.
			Coroutine c = new Coroutine { owner = this };
			c.stack.Push(routine);
			Host.coroutines.Add(c);
			Host.Step(c);
			return c;
		}

		public void StopAllCoroutines()
		{
			Host.coroutines.ForEach(c => c.done |= c.owner == this);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal Func<bool> waiting;
		internal int steppedFrame;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
