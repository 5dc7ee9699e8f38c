/*
 * Encodes and decodes a request that has main order 6 and sub order 3 and carries one 64-bit mail
 * ID, which stays 0 until setMailId is called. PutUnzipBuf and ReadUnzipBuf mirror each other,
 * writing and reading that one long, so the body is always 8 bytes.
 */
using ALBasicProtocolPack;
namespace OBLANOR.p006_MailOp
{
	//请求领取邮件道具
	public class OBLANOR_006_003_ReqPickUpMail : _IALProtocolStructure{
		private System.Int64 mailId;
		public OBLANOR_006_003_ReqPickUpMail()
		{
			mailId = 0;
		}
		public byte getMainOrder()
		{
			return 6;
		}
		public byte getSubOrder()
		{
			return 3;
		}
		//邮件ID
		public System.Int64 getMailId()
		{
			return mailId;
		}
		//邮件ID
		public void setMailId(System.Int64 _mailId)
		{
			mailId = _mailId;
		}
		public int GetBufSize()
		{
			int _byteCount = 8;
			// pos = 0 占8字节 mailId
			return _byteCount;
		}
		public int GetFullPackBufSize()
		{
			int _byteCount = 10;
			//协议长度
			// pos = 0 占8字节 mailId
			return _byteCount;
		}
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			mailId = _buf.getLong();
		}
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(mailId);
		}
		public byte[] makeFullPackage()
		{
			int _ByteCount = GetBufSize() + 2;
			ALProtocolBuf _sendbuf = ALProtocolBuf.allocate(_ByteCount);
			_sendbuf.put(((byte)(6)));
			_sendbuf.put(((byte)(3)));
			PutUnzipBuf(_sendbuf);
			return _sendbuf.getBuf();
		}
		/// <summary>
		/// Appends the two order bytes and the ID to the caller's buffer instead of allocating a
		/// new one. A null buffer is silently ignored, so nothing is written and no error is
		/// raised.
		/// </summary>
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if(_recBuf == null)
			{
				return;
			}
			_recBuf.put(((byte)(6)));
			_recBuf.put(((byte)(3)));
			PutUnzipBuf(_recBuf);
		}
		public byte[] makePackage()
		{
			int _ByteCount = GetBufSize();
			ALProtocolBuf _sendbuf = ALProtocolBuf.allocate(_ByteCount);
			PutUnzipBuf(_sendbuf);
			return _sendbuf.getBuf();
		}
		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf _recBuf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(_recBuf);
		}
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}
}
