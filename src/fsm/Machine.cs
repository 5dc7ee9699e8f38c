using System.Collections.Generic;

namespace fsm
{
	/// <summary>
	/// The root state of a machine: Start enters its first state, Tick lets the current state check
	/// its transitions (or asks checkCurState, where set, which state should be current).
	/// </summary>
	[System.Serializable]
	public class Machine : State
	{
		public System.Func<State, State> checkCurState = null;

		private State _m_sCurState = null;
		private bool _m_bRunning = false;

		public Machine() : base( "root" )
		{
		}

		public override Machine machine
		{
			get { return this; }
		}

		public State curState
		{
			get { return _m_sCurState; }
		}

		public bool isRunning
		{
			get { return _m_bRunning; }
		}

		public void Start()
		{
			if ( _m_bRunning )
				return;
			_m_bRunning = true;
			if ( initState != null )
				EnterStates( initState, null );
		}

		public void Stop()
		{
			if ( !_m_bRunning )
				return;
			if ( _m_sCurState != null )
				ExitStates( null, _m_sCurState );
			_m_sCurState = null;
			_m_bRunning = false;
		}

		public void Restart()
		{
			Stop();
			Start();
		}

		public void Tick()
		{
			if ( !_m_bRunning || _m_sCurState == null )
				return;
			_m_sCurState.CheckConditions();
		}

		/// <summary>
		/// Leaves _toExit and its parents up to the first one that also holds _toEnter (all of them
		/// when _toEnter is null), innermost first.
		/// </summary>
		public void ExitStates( State _toEnter, State _toExit )
		{
			for ( State s = _toExit; s != null && s != this && !s.isAncestorOf( _toEnter ); s = s.parent )
			{
				s._resetTransition();
				if ( s.onExit != null )
					s.onExit( s, _toEnter );
			}
		}

		/// <summary>
		/// Enters the states from below the common parent down to _toEnter, outermost first, then
		/// its first children down to a leaf, which becomes the current state.
		/// </summary>
		public void EnterStates( State _toEnter, State _toExit )
		{
			if ( _toEnter == null )
				return;
			List<State> path = new List<State>();
			for ( State s = _toEnter; s != null && s != this && !s.isAncestorOf( _toExit ); s = s.parent )
				path.Insert( 0, s );

			State leaf = _toEnter;
			for ( State child = _toEnter.initState; child != null; child = child.initState )
			{
				path.Add( child );
				leaf = child;
			}

			for ( int i = 0; i < path.Count; i++ )
			{
				path[i]._resetTransition();
				if ( path[i].onEnter != null )
					path[i].onEnter( _toExit, path[i] );
			}
			_m_sCurState = leaf;
		}
	}
}
