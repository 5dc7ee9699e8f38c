using UnityEngine;
namespace ALBasicProtocolPack
{
	/// <summary>
	/// Routes a received package by its first byte, the main order, to the registered main-order
	/// dealer, which routes it on by the second byte, the sub order.
	/// </summary>
	public class ALBasicProtocolDispather
	{
		private ALBasicProtocolMainOrderDealer[] dealArray = new ALBasicProtocolMainOrderDealer[256];
		//-------------------------------------------------
		public void RegProtocol(ALBasicProtocolMainOrderDealer _dealer)
		{
			dealArray[_dealer.getMainOrder()] = _dealer;
		}
		//-------------------------------------------------
		/// <summary>
		/// A message with no dealer here is logged, unless _isLogNoDealer is false (a caller that
		/// hands it on to another dispatcher).
		/// </summary>
		public bool DealProtocol(_IALProtocolDealer _dealer, byte[] _msg, bool _isLogNoDealer = true)
		{
			if (_msg == null || _msg.Length < 2)
			{
				return false;
			}
			ALProtocolBuf buf = new ALProtocolBuf(_msg);
			byte mainOrder = buf.get();
			ALBasicProtocolMainOrderDealer mainDealer = dealArray[mainOrder];
			if (mainDealer == null || !mainDealer.dispathProtocol(_dealer, buf))
			{
				if (_isLogNoDealer)
				{
					Debug.LogError("No dealer for protocol " + mainOrder + "-" + _msg[1] + "!");
				}
				return false;
			}
			return true;
		}
	}//endclass
}//endnamespace
