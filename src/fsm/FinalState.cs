/*
 * A named state that subscribes an empty OnFinished handler to its onEnter event.
 */
namespace fsm
{
	[System.Serializable]
	public class FinalState : State 
	{
		public FinalState( string _name, State _parent = null ) : base( _name, _parent )
		{
			this.onEnter += OnFinished;
		}

		void OnFinished( State _from, State _to )
		{
		}
	}
}
