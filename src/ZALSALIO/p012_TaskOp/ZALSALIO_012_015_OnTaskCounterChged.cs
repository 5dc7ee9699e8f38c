/*
 * Serializes a task instance id and its new counter value as two 64-bit integers, sixteen bytes in
 * a fixed order. makeFullPackage writes the order bytes 12 and 15 ahead of them, giving an
 * eighteen-byte package, while makePackage returns only the sixteen-byte body. ReadUnzipBuf and
 * PutUnzipBuf must keep the same field order, because nothing in the body marks which value is
 * which.
 */
using ALBasicProtocolPack;
using System;
namespace ZALSALIO.p012_TaskOp
{
	/// <summary>
	/// 服务器=》客服端:
	/// 某个任务计数器变化了
	/// </summary>
	public class ZALSALIO_012_015_OnTaskCounterChged : _IALProtocolStructure
	{

		private Int64 instanceId;
		/// <summary>
		/// This is sent as-is after the instance id; nothing here checks that it grows or stays
		/// non-negative.
		/// </summary>
		private Int64 newCounter;
		/// <summary>
		/// 构造函数
		/// </summary>
		public ZALSALIO_012_015_OnTaskCounterChged()
		{
			this.instanceId = 0; // int64
			this.newCounter = 0; // int64
		}
		/// <summary>
		/// 返回主序号12
		/// </summary>
		public byte getMainOrder()
		{
			return 12;
		}
		/// <summary>
		/// 返回子序号15
		/// </summary>
		public byte getSubOrder()
		{
			return 15;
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
		/// 取得任务新的计数器:
		/// </summary>
		public Int64 getNewCounter()
		{
			return this.newCounter;
		}
		/// <summary>
		///  任务新的计数器
		/// </summary>
		public void setNewCounter(Int64 _newCounter)
		{
			this.newCounter = _newCounter;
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
			// The instance id is read first and the counter second, matching PutUnzipBuf;
			// reversing either side would silently swap the two values.
			this.instanceId = _buf.getLong();
			this.newCounter = _buf.getLong();
		}
		/// <summary>
		/// 把当前结构数据写入到一个未压缩的buf中,
		/// </summary>
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(this.instanceId);
			_buf.putLong(this.newCounter);
		}

		public byte[] makeFullPackage()
		{
			// This allocates the sixteen-byte body plus the two order bytes.
			Int32 nBufSize = GetBufSize() + 2; 
			ALProtocolBuf sendBuf = ALProtocolBuf.allocate(nBufSize);
			sendBuf.put((byte)12);
			sendBuf.put((byte)15);
			this.PutUnzipBuf(sendBuf);
			
			return sendBuf.getBuf();

		}
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored and nothing is written.
			if (_recBuf == null) return;
			_recBuf.put((byte)12);
			_recBuf.put((byte)15);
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
