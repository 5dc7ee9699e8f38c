using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p020_GrowthOp
{
	/// <summary>
	/// 收到当前子任务完成,包含下一子任务相关信息
	/// </summary>
	public class ZALSALIO_020_051_OnGrouthNextStep : _IALProtocolStructure
	{
		/// <summary>
		/// Sub-task list is never null after construction. Read entries are appended to it, so
		/// reading into a reused instance keeps the earlier ones.
		/// </summary>
		private long growThRefId;
		private bool hasTookReward;
		private List<ZALSALIO_GrowthTaskInfo> subTasks;

		public ZALSALIO_020_051_OnGrouthNextStep()
		{
			growThRefId = (long)0;
			hasTookReward = false;
			subTasks = new List<ZALSALIO_GrowthTaskInfo> ();
		}

		/// <summary>
		/// get mainorder
		/// </summary>
		/// <returns>main order</returns>
		public byte getMainOrder()
		{
			// Main order 20 and sub order 51 are written as the two head bytes and identify this
			// message. They must match the numbering the other side uses.
			return 20;
		}

		/// <summary>
		/// get suborder
		/// </summary>
		/// <returns>sub order</returns>
		public byte getSubOrder()
		{
			return 51;
		}

		/// <summary>
		/// get growThRefId value
		/// </summary>
		/// <returns> the value of growThRefId </returns>
		public long getGrowThRefId()
		{
			return this.growThRefId;
		}

		/// <summary>
		/// set growThRefId value
		/// </summary>
		public void setGrowThRefId(long _growThRefId)
		{
			this.growThRefId = _growThRefId;
		}

		/// <summary>
		/// get hasTookReward value
		/// </summary>
		/// <returns> the value of hasTookReward </returns>
		public bool getHasTookReward()
		{
			return this.hasTookReward;
		}

		/// <summary>
		/// set hasTookReward value
		/// </summary>
		public void setHasTookReward(bool _hasTookReward)
		{
			this.hasTookReward = _hasTookReward;
		}

		/// <summary>
		/// get subTasks value
		/// </summary>
		/// <returns> the value of subTasks </returns>
		public List<ZALSALIO_GrowthTaskInfo> getSubTasks()
		{
			return this.subTasks;
		}

		/// <summary>
		/// add value to subTasks
		/// </summary>
		public void addSubTasks(ZALSALIO_GrowthTaskInfo _subTasks)
		{
			this.subTasks.Add (_subTasks);
		}

		/// <summary>
		/// maic get size of buf the package need
		/// exclude head.
		/// </summary>
		public int GetBufSize()
		{
			int iBufSize = 0;
			// Body layout is an 8-byte id, a 1-byte flag and a 2-byte count. Each sub task then
			// adds a 4-byte length prefix and a fixed 17-byte body. With 3 sub tasks: 8 + 1 + 2 +
			// 3 * 21 = 74.
			iBufSize += sizeof(long);
			iBufSize += sizeof(byte);
			iBufSize += sizeof(short);
			// The 17 must track the encoded size of ZALSALIO_GrowthTaskInfo, because makePackage
			// allocates exactly this many bytes.
			iBufSize += this.subTasks.Count * (sizeof(int) + 17);
			return iBufSize;
		}

		public int GetFullPackBufSize()
		{
			int iBufSize = 0;
			// include head.
			iBufSize += sizeof(byte);
			// Same as GetBufSize plus the main and sub order bytes, so 3 sub tasks give 76.
			iBufSize += sizeof(byte);
			iBufSize += sizeof(long);
			iBufSize += sizeof(byte);
			iBufSize += sizeof(short);
			iBufSize += this.subTasks.Count * (sizeof(int) + 17);
			return iBufSize;
		}

		/// <summary>
		/// read un zip buf
		/// </summary>
		/// <param name="_buf">byte sequence</param>
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			this.growThRefId = _buf.getLong();
			// Any nonzero byte reads as true, while PutUnzipBuf writes only 0 or 1.
			this.hasTookReward = ((_buf.get() == 0) ? false : true);
			// A zero or negative count reads no sub tasks.
			short ShortOfSubTasks = _buf.getShort();
			for (int i = 0; i < ShortOfSubTasks; ++i) {
				ZALSALIO_GrowthTaskInfo objSubTasks = new ZALSALIO_GrowthTaskInfo ();
				int _subTasksPackLen = _buf.getInt();
				int _subTasksBegin = _buf.getCurPos();
				objSubTasks.ReadUnzipBuf (_buf);
				// Resume at the end given by the length prefix, not where the element's reader
				// stopped. Any extra bytes in an element are skipped, and the next one starts in
				// place.
				_buf.setPosition (_subTasksBegin + _subTasksPackLen);
				this.subTasks.Add (objSubTasks);
			}
		}

		/// <summary>
		/// put un zip buf
		/// </summary>
		/// <param name="_buf">byte sequence</param>
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong (growThRefId);
			_buf.put ((byte)(hasTookReward ? 1 : 0));
			_buf.putShort ((short)this.subTasks.Count);
			for (int i = 0; i < this.subTasks.Count; i++) {
				// Each element is preceded by its own GetBufSize, which the reader uses to find
				// the next element.
				_buf.putInt (this.subTasks [i].GetBufSize ()); 
				this.subTasks [i].PutUnzipBuf (_buf);
			}
		}

		// make a fully packet buf
		public byte[] makeFullPackage()
		{
			int iBufSize;
			// get size */
			iBufSize = this.GetBufSize();
			// include head len */
			iBufSize += sizeof(byte);
			iBufSize += sizeof(byte);
			// allocate mem */
			ALProtocolBuf buf = ALProtocolBuf.allocate(iBufSize);
			
			// put protocol head order */
			buf.put(this.getMainOrder());
			// Head is main order then sub order, ahead of the body. makePackage leaves both out.
			buf.put(this.getSubOrder());
			
			// put protocol body */
			this.PutUnzipBuf(buf);
			
			// return */
			return buf.getBuf();
		}

		// make a fully packet buf
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// A null buffer writes nothing and does not throw.
			if(_recBuf == null)
			{
				return;
			}
			
			// put protocol head order */
			_recBuf.put(this.getMainOrder());
			_recBuf.put(this.getSubOrder());
			
			// put protocol body */
			this.PutUnzipBuf(_recBuf);
		}
	
		// make package buf
		public byte[] makePackage()
		{
			int iBufSize;
			// get size */
			iBufSize = this.GetBufSize();
			// allocate mem */
			ALProtocolBuf buf = ALProtocolBuf.allocate(iBufSize);

			// put protocol body */
			this.PutUnzipBuf(buf);
			
			// return */
			return buf.getBuf();
		}
	
		// read package buf
		public void readPackage(byte[] _buf)
		{
			//read body */
			ALProtocolBuf buf = new ALProtocolBuf(_buf);
			this.ReadUnzipBuf(buf);
		}
		
		// read package buf
		public void readPackage(ALProtocolBuf _buf)
		{
			//read body */
			this.ReadUnzipBuf(_buf);
		}
	}
}
