using System.Collections.Generic;

namespace fsm
{
	/// <summary>
	/// A state of a hierarchical machine: it may hold child states (the first one added is entered
	/// with it) and transitions to other states. onEnter and onExit get (state left, state entered).
	/// </summary>
	[System.Serializable]
	public class State
	{
		public string name;
		public State parent = null;
		public List<State> children = new List<State>();
		public List<Transition> transitions = new List<Transition>();
		public System.Action<State, State> onEnter = null;
		public System.Action<State, State> onExit = null;

		private Transition _m_tActiveTransition = null;

		public State( string _name, State _parent = null )
		{
			name = _name;
			parent = _parent;
			if ( parent != null )
				parent.children.Add( this );
		}

		public virtual Machine machine
		{
			get { return parent != null ? parent.machine : null; }
		}

		public State initState
		{
			get { return children.Count > 0 ? children[0] : null; }
		}

		public Transition Add( Transition _transition )
		{
			_transition.source = this;
			transitions.Add( _transition );
			return _transition;
		}

		/// <summary>
		/// The first transition whose check passes starts; once its onTransition allows it, the
		/// machine leaves this state for the transition's target.
		/// </summary>
		public virtual void CheckConditions()
		{
			if ( _m_tActiveTransition == null )
			{
				for ( int i = 0; i < transitions.Count; i++ )
				{
					if ( transitions[i].onCheck() )
					{
						_m_tActiveTransition = transitions[i];
						if ( _m_tActiveTransition.onStart != null )
							_m_tActiveTransition.onStart();
						break;
					}
				}
			}

			if ( _m_tActiveTransition != null && _m_tActiveTransition.onTransition() )
			{
				Transition transition = _m_tActiveTransition;
				_m_tActiveTransition = null;
				if ( transition.onEnd != null )
					transition.onEnd();
				machine.ExitStates( transition.target, this );
				machine.EnterStates( transition.target, this );
			}
		}

		internal void _resetTransition()
		{
			_m_tActiveTransition = null;
		}

		public bool isAncestorOf( State _state )
		{
			for ( State s = _state; s != null; s = s.parent )
			{
				if ( s == this )
					return true;
			}
			return false;
		}
	}
}
