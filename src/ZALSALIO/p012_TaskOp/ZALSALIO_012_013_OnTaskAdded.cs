/*
 * Serializes one ZALSALIO_TaskInfo as a 32-bit length prefix followed by that object's own bytes.
 * Callers set or fill the task info. makeFullPackage then writes the order bytes 12 and 13 ahead
 * of the body, and makePackage returns the body alone. On reading, the held task info object is
 * filled in place, and the buffer position is then moved by the prefix, so reading resumes exactly
 * where the writer's length says the task info ended.
 */
using ALBasicProtocolPack;
using System;
using Common;
namespace ZALSALIO.p012_TaskOp
{
	/// <summary>
	/// 服务器=》客服端:
	/// 新任务添加了
	/// </summary>
	public class ZALSALIO_012_013_OnTaskAdded : _IALProtocolStructure
	{

		/// <summary>
		/// The constructor creates this object so that ReadUnzipBuf has something to fill, and
		/// setTaskInfo replaces it with the caller's object by reference.
		/// </summary>
		private ZALSALIO_TaskInfo taskInfo;
		/// <summary>
		/// 构造函数
		/// </summary>
		public ZALSALIO_012_013_OnTaskAdded()
		{
			this.taskInfo = new ZALSALIO_TaskInfo();
		}
		/// <summary>
		/// 返回主序号12
		/// </summary>
		public byte getMainOrder()
		{
			return 12;
		}
		/// <summary>
		/// 返回子序号13
		/// </summary>
		public byte getSubOrder()
		{
			return 13;
		}
		/// <summary>
		/// 取得任务信息:
		/// </summary>
		public ZALSALIO_TaskInfo getTaskInfo()
		{
			return this.taskInfo;
		}
		/// <summary>
		///  任务信息
		/// </summary>
		public void setTaskInfo(ZALSALIO_TaskInfo _taskInfo)
		{
			this.taskInfo = _taskInfo;
		}
		/// <summary>
		/// 返回当前生成数据包的未压缩二进制数据的长度
		/// </summary>
		public Int32 GetBufSize()
		{
			Int32 size = 0;
			// This is a constant that is not computed from taskInfo.GetBufSize, and both
			// makePackage and makeFullPackage allocate from it.
			size += 36;
			return size;
		}
		public Int32 GetFullPackBufSize()
		{
			Int32 size = 2;
			size += 36;
			return size;
		}
		/// <summary>
		/// 从未压缩的buf中读取后续的数据结构的字节流数据
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// This is the byte length that PutUnzipBuf wrote for the task info that follows.
			Int32 taskInfoPBSFlagSize = _buf.getInt();
			int taskInfoPosNow = _buf.getCurPos();
			this.taskInfo.ReadUnzipBuf(_buf);
			// The position jumps to the start plus the prefix, whatever taskInfo actually
			// consumed; with a start of 6 and a prefix of 32, the next read begins at 38.
			_buf.setPosition(taskInfoPosNow + taskInfoPBSFlagSize);
		}
		/// <summary>
		/// 把当前结构数据写入到一个未压缩的buf中,
		/// </summary>
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			// The length goes first so that a reader can land at the end of the task info.
			_buf.putInt(taskInfo.GetBufSize());
			this.taskInfo.PutUnzipBuf(_buf);
		}

		public byte[] makeFullPackage()
		{
			Int32 nBufSize = GetBufSize() + 2; 
			ALProtocolBuf sendBuf = ALProtocolBuf.allocate(nBufSize);
			sendBuf.put((byte)12);
			sendBuf.put((byte)13);
			this.PutUnzipBuf(sendBuf);
			
			return sendBuf.getBuf();

		}
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored and nothing is written.
			if (_recBuf == null) return;
			_recBuf.put((byte)12);
			_recBuf.put((byte)13);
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
			ALProtocolBuf recBuf = new ALProtocolBuf(_buf);
			this.ReadUnzipBuf(recBuf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}

	}
}
