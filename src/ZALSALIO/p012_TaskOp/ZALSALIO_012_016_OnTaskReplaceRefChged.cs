/*
 * Serializes a task instance id and a new replacement reference id as two 64-bit integers, sixteen
 * bytes in a fixed order. makeFullPackage writes the order bytes 12 and 16 ahead of them, giving
 * an eighteen-byte package, while makePackage returns only the body. The layout matches the
 * counter-change message byte for byte, so a receiver can tell the two apart only by their sub
 * order byte.
 */
using ALBasicProtocolPack;
using System;
namespace ZALSALIO.p012_TaskOp
{
	/// <summary>
	/// 服务器=》客服端:
	/// 某个任务的换要求了
	/// </summary>
	public class ZALSALIO_012_016_OnTaskReplaceRefChged : _IALProtocolStructure
	{

		private Int64 instanceId;
		/// <summary>
		/// This is carried unchanged next to instanceId and is written second.
		/// </summary>
		private Int64 toReplaceRefId;
		/// <summary>
		/// 构造函数
		/// </summary>
		public ZALSALIO_012_016_OnTaskReplaceRefChged()
		{
			this.instanceId = 0; // int64
			this.toReplaceRefId = 0; // int64
		}
		/// <summary>
		/// 返回主序号12
		/// </summary>
		public byte getMainOrder()
		{
			return 12;
		}
		/// <summary>
		/// 返回子序号16
		/// </summary>
		public byte getSubOrder()
		{
			return 16;
		}
		/// <summary>
		/// 取得任务实例id:
		/// </summary>
		public Int64 getInstanceId()
		{
			return this.instanceId;
		}
		/// <summary>
		///  任务实例id
		/// </summary>
		public void setInstanceId(Int64 _instanceId)
		{
			this.instanceId = _instanceId;
		}
		/// <summary>
		/// 取得新的替换Ref:
		/// </summary>
		public Int64 getToReplaceRefId()
		{
			return this.toReplaceRefId;
		}
		/// <summary>
		///  新的替换Ref
		/// </summary>
		public void setToReplaceRefId(Int64 _toReplaceRefId)
		{
			this.toReplaceRefId = _toReplaceRefId;
		}
		/// <summary>
		/// 返回当前生成数据包的未压缩二进制数据的长度
		/// </summary>
		public Int32 GetBufSize()
		{
			Int32 size = 0;
			// Two Int64 fields at eight bytes each; with the 2 order bytes added, the full package
			// is 18.
			size += 16;
			return size;
		}
		public Int32 GetFullPackBufSize()
		{
			Int32 size = 2;
			size += 16;
			return size;
		}
		/// <summary>
		/// 从未压缩的buf中读取后续的数据结构的字节流数据
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// The instance id is read first and the replacement ref second, matching PutUnzipBuf;
			// reversing either side would silently swap them.
			this.instanceId = _buf.getLong();
			this.toReplaceRefId = _buf.getLong();
		}
		/// <summary>
		/// 把当前结构数据写入到一个未压缩的buf中,
		/// </summary>
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(this.instanceId);
			_buf.putLong(this.toReplaceRefId);
		}

		public byte[] makeFullPackage()
		{
			// This allocates the sixteen-byte body plus the two order bytes.
			Int32 nBufSize = GetBufSize() + 2; 
			ALProtocolBuf sendBuf = ALProtocolBuf.allocate(nBufSize);
			sendBuf.put((byte)12);
			sendBuf.put((byte)16);
			this.PutUnzipBuf(sendBuf);
			
			return sendBuf.getBuf();

		}
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored and nothing is written.
			if (_recBuf == null) return;
			_recBuf.put((byte)12);
			_recBuf.put((byte)16);
			this.PutUnzipBuf(_recBuf);
			
		}
		public byte[] makePackage()
		{
			int nBufSize = GetBufSize();
			ALProtocolBuf sendBuf = ALProtocolBuf.allocate(nBufSize);
			this.PutUnzipBuf(sendBuf);
			return sendBuf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			// The bytes are decoded directly as the body, so they must not start with the order
			// bytes.
			ALProtocolBuf recBuf = new ALProtocolBuf(_buf);
			this.ReadUnzipBuf(recBuf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}

	}
}
