/*
 * Serializes a single 64-bit task instance id as an eight-byte body with no other content.
 * makeFullPackage writes the order bytes 12 and 14 ahead of it, giving a ten-byte package, while
 * makePackage returns only the eight-byte body. readPackage decodes such a body into the field.
 */
using ALBasicProtocolPack;
using System;
namespace ZALSALIO.p012_TaskOp
{
	/// <summary>
	/// 服务器=》客服端:
	/// 某个任务被移除了，一定是完成了，服务器判定了的任务，服务器不存储不判定不完成的任务状态
	/// </summary>
	public class ZALSALIO_012_014_OnTaskRemoved : _IALProtocolStructure
	{

		private Int64 instanceId;
		/// <summary>
		/// 构造函数
		/// </summary>
		public ZALSALIO_012_014_OnTaskRemoved()
		{
			this.instanceId = 0; // int64
		}
		/// <summary>
		/// 返回主序号12
		/// </summary>
		public byte getMainOrder()
		{
			return 12;
		}
		/// <summary>
		/// 返回子序号14
		/// </summary>
		public byte getSubOrder()
		{
			return 14;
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
		/// 返回当前生成数据包的未压缩二进制数据的长度
		/// </summary>
		public Int32 GetBufSize()
		{
			Int32 size = 0;
			// One Int64 takes eight bytes, and GetFullPackBufSize adds 2 for the order bytes,
			// giving 10.
			size += 8;
			return size;
		}
		public Int32 GetFullPackBufSize()
		{
			Int32 size = 2;
			size += 8;
			return size;
		}
		/// <summary>
		/// 从未压缩的buf中读取后续的数据结构的字节流数据
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// This consumes exactly the eight bytes that PutUnzipBuf writes.
			this.instanceId = _buf.getLong();
		}
		/// <summary>
		/// 把当前结构数据写入到一个未压缩的buf中,
		/// </summary>
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(this.instanceId);
		}

		public byte[] makeFullPackage()
		{
			// The buffer is sized for the two order bytes plus the eight-byte id.
			Int32 nBufSize = GetBufSize() + 2; 
			ALProtocolBuf sendBuf = ALProtocolBuf.allocate(nBufSize);
			sendBuf.put((byte)12);
			sendBuf.put((byte)14);
			this.PutUnzipBuf(sendBuf);
			
			return sendBuf.getBuf();

		}
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored and nothing is written.
			if (_recBuf == null) return;
			_recBuf.put((byte)12);
			_recBuf.put((byte)14);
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
			// The bytes are decoded directly as the id, so they must not begin with the order
			// bytes that makeFullPackage writes.
			ALProtocolBuf recBuf = new ALProtocolBuf(_buf);
			this.ReadUnzipBuf(recBuf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}

	}
}
