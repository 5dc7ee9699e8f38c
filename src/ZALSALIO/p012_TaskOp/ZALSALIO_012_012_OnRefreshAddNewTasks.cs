/*
 * Serializes a variable-length list of 64-bit task references as a 16-bit count followed by one
 * 64-bit value per reference. Callers fill the list through addTaskRefs. makeFullPackage then
 * writes the order bytes 12 and 12 ahead of that body, while makePackage returns the body alone,
 * and the two size methods give the buffer lengths for those cases. readPackage decodes a body
 * with no order bytes into the same list that getTaskRefs returns.
 */
using ALBasicProtocolPack;
using System;
using System.Collections.Generic;
namespace ZALSALIO.p012_TaskOp
{
	/// <summary>
	/// 服务器=》客服端:
	/// 任务刷新，玩家角色此时可能刚进入游戏，或者任务已过期需要重新计算
	/// </summary>
	public class ZALSALIO_012_012_OnRefreshAddNewTasks : _IALProtocolStructure
	{

		/// <summary>
		/// getTaskRefs returns this same list, so any change made through it is what PutUnzipBuf
		/// later writes.
		/// </summary>
		private List<Int64> taskRefs;
		/// <summary>
		/// 构造函数
		/// </summary>
		public ZALSALIO_012_012_OnRefreshAddNewTasks()
		{
			this.taskRefs = new List<Int64>(); // 变长

		}
		/// <summary>
		/// 返回主序号12
		/// </summary>
		public byte getMainOrder()
		{
			return 12;
		}
		/// <summary>
		/// 返回子序号12
		/// </summary>
		public byte getSubOrder()
		{
			return 12;
		}
		/// <summary>
		/// 取得当前任务信息索引:
		/// </summary>
		public List<Int64> getTaskRefs()
		{
			return this.taskRefs;
		}
		/// <summary>
		///  当前任务信息索引
		/// </summary>
		public void addTaskRefs(Int64 _taskRefs)
		{
			this.taskRefs.Add(_taskRefs);
		}
		/// <summary>
		/// 返回当前生成数据包的未压缩二进制数据的长度
		/// </summary>
		public Int32 GetBufSize()
		{
			Int32 size = 0;
			// Two bytes for the count prefix plus eight per reference, so 3 references give 2 + 24
			// = 26.
			size += 2 + this.taskRefs.Count * 8;
			return size;
		}
		public Int32 GetFullPackBufSize()
		{
			// Starts at 2 for the main and sub order bytes, so 3 references give 28.
			Int32 size = 2;
			size += 2 + this.taskRefs.Count * 8;
			return size;
		}
		/// <summary>
		/// 从未压缩的buf中读取后续的数据结构的字节流数据
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// The count is a signed 16-bit value, and a zero or negative count reads no entries.
			Int16 taskRefsSize = _buf.getShort();
			for (int taskRefsCount = 0; taskRefsCount < taskRefsSize; taskRefsCount++)
			{
				Int64 taskRefs_item = 0;
				taskRefs_item = _buf.getLong();
				// Items are appended rather than replacing the list, so reading into an instance
				// that already holds references keeps the old ones first.
				this.taskRefs.Add(taskRefs_item);
			}
		}
		/// <summary>
		/// 把当前结构数据写入到一个未压缩的buf中,
		/// </summary>
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			// The count goes first so that ReadUnzipBuf knows how many 64-bit values follow.
			_buf.putShort((Int16)taskRefs.Count);
			for (int taskRefsCount = 0; taskRefsCount < taskRefs.Count; taskRefsCount++)
			{
				_buf.putLong(taskRefs[taskRefsCount]);
			}
		}

		public byte[] makeFullPackage()
		{
			// The body size plus 2 for the two order bytes written next, which matches
			// GetFullPackBufSize.
			Int32 nBufSize = GetBufSize() + 2; 
			ALProtocolBuf sendBuf = ALProtocolBuf.allocate(nBufSize);
			sendBuf.put((byte)12);
			sendBuf.put((byte)12);
			this.PutUnzipBuf(sendBuf);
			
			return sendBuf.getBuf();

		}
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// A null buffer is ignored and nothing is written.
			if (_recBuf == null) return;
			_recBuf.put((byte)12);
			_recBuf.put((byte)12);
			this.PutUnzipBuf(_recBuf);
			
		}
		public byte[] makePackage()
		{
			int nBufSize = GetBufSize();
			ALProtocolBuf sendBuf = ALProtocolBuf.allocate(nBufSize);
			this.PutUnzipBuf(sendBuf);
			return sendBuf.getBuf();
		}

		/// <summary>
		/// The bytes are decoded directly as a body, so they must not begin with the order bytes
		/// that makeFullPackage writes.
		/// </summary>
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
