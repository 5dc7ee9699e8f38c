/*
 * A Transition holds its source, its target and optional callbacks. By default onCheck returns
 * false and onTransition returns true, and machine comes from the source state. TimerTransition
 * instead accumulates Time.deltaTime on each onTransition call, and onStart resets the timer.
 */
using UnityEngine;

namespace fsm
{
	[System.Serializable]
	public class Transition
	{
		public State source = null;
		public State target = null;
		public System.Action onStart = null;
		public System.Action onEnd = null;
		public System.Func< bool > onCheck = delegate { return false; };
		public System.Func< bool > onTransition = delegate { return true; };

		public Machine machine
		{
			get { return source != null ? source.machine : null; }
		}
	}

	[System.Serializable]
	public class TimerTransition : Transition
	{
		public float duration = 1f;
		public System.Action<float> onTick = null;
	
		private float timer = 0f;

		public TimerTransition() : base()
		{
			this.onStart += delegate() { timer = 0f; };
			this.onTransition = delegate()
			{
				timer += Time.deltaTime;

				if ( onTick != null )
					onTick( timer / duration );

				// For example, with duration 1 and deltaTime 0.02, this returns true on the 50th
				// call.
				return timer >= duration;
			};
		}
	}
}
