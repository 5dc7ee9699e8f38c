/*
 * Routes the protocol messages of one main order to sub-order handlers, which are stored in an
 * array indexed by sub order. regDealer fills that array, and dispathProtocol reads the sub-order
 * byte from each message and passes the message to the handler found there. It returns false when
 * the message is null, the sub order is out of range, or no handler is registered.
 */
using GarvaFen;
using UnityEngine;
namespace ALBasicProtocolPack
{
	public class ALBasicProtocolMainOrderDealer
	{
		private byte mainOrder = 0;
		private _IALBasicProtocolSubOrderInterface[] dealArray = null;
		//-------------------------------------------------
		public ALBasicProtocolMainOrderDealer(byte _mainOrder, int _protocolMaxTypeNum)
		{
			mainOrder = _mainOrder;
			// One extra slot makes the maximum sub order itself a valid index; for example, a
			// maximum of 10 gives slots 0 through 10.
			dealArray = new _IALBasicProtocolSubOrderInterface[_protocolMaxTypeNum + 1];
		}
		//-------------------------------------------------
		public byte getMainOrder()
		{
			return this.mainOrder;
		}
		//-------------------------------------------------
		public void regDealer(_IALBasicProtocolSubOrderInterface _dealer)
		{
			if (this.dealArray == null)
			{
				return;
			}
			if (_dealer.getMainOrder() != this.mainOrder)
			{
				// The mismatch is only logged, so the handler is still registered below.
				Debug.LogError(this.mainOrder + " doesn't match the dealer's(" + _dealer.GetType() + ") main order: " + _dealer.getMainOrder() + "!");
			}
			int index = ALCommon.byte2int(_dealer.getSubOrder());
			if (index >= this.dealArray.Length)
			{
				Debug.LogError(this.mainOrder + " Protocol dispather don't have " + index + " size list to save the dealer obj!");
				return;
			}
			this.dealArray[index] = _dealer;
		}
		//-------------------------------------------------
		public bool dispathProtocol(_IALProtocolDealer _dealer, ALProtocolBuf _msg)
		{
			if (_msg == null)
			{
				return false;
			}
			byte subOrder = _msg.get();
			// A byte is never negative, so only the upper bound needs checking.
			if (subOrder >= this.dealArray.Length)
			{
				return false;
			}
			if (this.dealArray[subOrder] != null)
			{
				this.dealArray[subOrder].dealProtocol(_dealer, _msg);
				return true;
			}
			else
			{
				return false;
			}
		}
	}//endclass
}//endnamespace
