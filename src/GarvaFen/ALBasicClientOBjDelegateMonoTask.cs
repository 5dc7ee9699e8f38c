/*
 * Holds a single-argument delegate and its argument as a mono task, so that deal later calls the
 * delegate with the stored object.
 */
namespace GarvaFen
{
	public class ALBasicClientOBjDelegateMonoTask<T> : _IALBaseMonoTask
	{
		private System.Action<T> _m_aDelegate = null;
		private T _m_obj = default(T);
		public ALBasicClientOBjDelegateMonoTask(System.Action<T> _delegate, T _obj)
		{
			_m_aDelegate = _delegate;
			_m_obj = _obj;
		}
		public void deal()
		{
			// A null delegate makes deal do nothing.
			if (this._m_aDelegate == null)
			{
				return;
			}
			this._m_aDelegate(_m_obj);
		}
	}//endclass
}//endnamespace
