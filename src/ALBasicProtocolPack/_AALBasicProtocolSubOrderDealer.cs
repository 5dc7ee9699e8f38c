namespace ALBasicProtocolPack
{
	/// <summary>
	/// Handles message T: reads one from the buffer and hands it to _dealProtocol. The main and sub
	/// order are those of T.
	/// </summary>
	public abstract class _AALBasicProtocolSubOrderDealer<T> : _IALBasicProtocolSubOrderInterface where T : _IALProtocolStructure, new()
	{
		private T protocolObj = new T();
		//-------------------------------------------------
		public byte getMainOrder()
		{
			return protocolObj.getMainOrder();
		}
		public byte getSubOrder()
		{
			return protocolObj.getSubOrder();
		}
		//-------------------------------------------------
		public void dealProtocol(_IALProtocolDealer _dealer, ALProtocolBuf _msgBuffer)
		{
			T msg = new T();
			msg.readPackage(_msgBuffer);
			_dealProtocol(_dealer, msg);
		}
		//-------------------------------------------------
		protected abstract void _dealProtocol(_IALProtocolDealer _dealer, T _msg);
	}//endclass
}//endnamespace
