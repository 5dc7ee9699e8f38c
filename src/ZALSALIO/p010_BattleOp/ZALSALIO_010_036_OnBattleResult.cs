/*
 * Carries a battle result made of scalar scores plus two variable-length item lists, and converts
 * it to and from an ALProtocolBuf. Each list goes on the wire as a short count followed by its
 * items. Every item writes and reads itself through its own PutUnzipBuf and ReadUnzipBuf. Because
 * each list's length depends on its count, GetBufSize works out the size from each list's Count
 * and a fixed per-item byte size. That size is only right while the items really write that many
 * bytes. makeFullPackage puts the order pair 10 and 36 in front of the body.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZALSALIO.p010_BattleOp
{
	/// <summary>
	/// 	战斗结果
	/// </summary>
	public class ZALSALIO_010_036_OnBattleResult:ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// Wire order: grades, starhoner, legendscore, then a short item count followed by each
		/// item, then roomType, summonId, summonScore, srcSummonScore and the guild bonus items.
		/// </summary>
		private long grades;
		private int starhoner;
		private long legendscore;
		/// <summary>
		/// Created empty in the constructor and never replaced, so addItemList and ReadUnzipBuf can
		/// always append to it.
		/// </summary>
		private System.Collections.Generic.List<Common.ZALSALIO_UniformItemChg> itemList;
		private int roomType;
		private long summonId;
		private long summonScore;
		private long srcSummonScore;
		private System.Collections.Generic.List<Common.ZALSALIO_UniformItem> guildPlusShowItemList;
		
		public ZALSALIO_010_036_OnBattleResult()
		{
			grades = 0;
			starhoner = 0;
			legendscore = 0;
			itemList = new System.Collections.Generic.List<Common.ZALSALIO_UniformItemChg>();
			roomType = 0;
			summonId = 0;
			summonScore = 0;
			srcSummonScore = 0;
			guildPlusShowItemList = new System.Collections.Generic.List<Common.ZALSALIO_UniformItem>();
		}

		public byte getMainOrder()
		{
			return 10;
		}
		public byte getSubOrder()
		{
			return 36;
		}
		public long getGrades()
		{
			return grades;
		}
		
		public void setGrades(long _grades)
		{
			this.grades = _grades;
		}
		
		public int getStarhoner()
		{
			return starhoner;
		}
		
		public void setStarhoner(int _starhoner)
		{
			this.starhoner = _starhoner;
		}
		
		public long getLegendscore()
		{
			return legendscore;
		}
		
		public void setLegendscore(long _legendscore)
		{
			this.legendscore = _legendscore;
		}
		
		/// <summary>
		/// Returns the list object itself, not a copy; changes a caller makes to it show up in the
		/// next serialization.
		/// </summary>
		public System.Collections.Generic.List<Common.ZALSALIO_UniformItemChg> getItemList()
		{
			return itemList;
		}
		
		public void addItemList(Common.ZALSALIO_UniformItemChg _itemList)
		{
			this.itemList.Add(_itemList);
		}

		public int getRoomType()
		{
			return roomType;
		}
		
		public void setRoomType(int _roomType)
		{
			this.roomType = _roomType;
		}
		
		public long getSummonId()
		{
			return summonId;
		}
		
		public void setSummonId(long _summonId)
		{
			this.summonId = _summonId;
		}
		
		public long getSummonScore()
		{
			return summonScore;
		}
		
		public void setSummonScore(long _summonScore)
		{
			this.summonScore = _summonScore;
		}
		
		public long getSrcSummonScore()
		{
			return srcSummonScore;
		}
		
		public void setSrcSummonScore(long _srcSummonScore)
		{
			this.srcSummonScore = _srcSummonScore;
		}
		
		public System.Collections.Generic.List<Common.ZALSALIO_UniformItem> getGuildPlusShowItemList()
		{
			return guildPlusShowItemList;
		}
		
		public void addGuildPlusShowItemList(Common.ZALSALIO_UniformItem _guildPlusShowItemList)
		{
			this.guildPlusShowItemList.Add(_guildPlusShowItemList);
		}
		public int GetBufSize ()
		{
			int	_returnValue = 0; 

			_returnValue += 8; 	// grades ;
  			_returnValue += 4; 	// starhoner ;
  			_returnValue += 8; 	// legendscore ;
			{
				_returnValue += 2; 		// itemList 数量控制 ;

				// Each item is counted as a fixed 20 bytes, so this holds only while an item
				// writes exactly 20. For example, 3 items and no guild bonus items give
				// 8 + 4 + 8 + 2 + 60 + 4 + 8 + 8 + 8 + 2 = 112 bytes.
				_returnValue += itemList.Count * 20; // itemList ;
			}
			_returnValue += 4; 	// roomType ;
			_returnValue += 8; 	// summonId ;
			_returnValue += 8; 	// summonScore ;
			_returnValue += 8; 	// srcSummonScore ;
			{
				_returnValue += 2; 		// guildPlusShowItemList 数量控制 ;

				// Each guild item is counted as 12 bytes. For example, no items and 2 guild items
				// give 8 + 4 + 8 + 2 + 4 + 8 + 8 + 8 + 2 + 24 = 76 bytes.
				_returnValue += guildPlusShowItemList.Count * 12; // guildPlusShowItemList ;
			}

			return _returnValue;
		}

		public int GetFullPackBufSize ()
		{
			int	_returnValue = 0; 

			_returnValue += 8; 	// grades ;
  			_returnValue += 4; 	// starhoner ;
  			_returnValue += 8; 	// legendscore ;
			{
				_returnValue += 2; 		// itemList 数量控制 ;

				_returnValue += itemList.Count * 20; // itemList ;
			}
			_returnValue += 4; 	// roomType ;
			_returnValue += 8; 	// summonId ;
			_returnValue += 8; 	// summonScore ;
			_returnValue += 8; 	// srcSummonScore ;
			{
				_returnValue += 2; 		// guildPlusShowItemList 数量控制 ;

				_returnValue += guildPlusShowItemList.Count * 12; // guildPlusShowItemList ;
			}
			// With the two order bytes, the 3-item example (no guild bonus items) becomes 114 bytes.
			_returnValue += 2;	// protocol head size

			return _returnValue;
		}

		/// <summary>
		/// Appends the items it reads to the lists already held and does not clear them first, so
		/// reading twice into one object leaves both sets of items in the lists.
		/// </summary>
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.grades = _buf.getLong();
			this.starhoner = _buf.getInt();
			this.legendscore = _buf.getLong();
			{
				// The count is read as a short, matching the short that PutUnzipBuf writes. If the
				// count is zero or negative, the loop below adds no items.
				short	itemListt_size = _buf.getShort();
				
				for(int i = 0; i < itemListt_size; i++  )
				{
				     // A new item object is created for each entry, and it consumes its own bytes
				     // before the next entry is read.
				     Common.ZALSALIO_UniformItemChg tempitemList = new Common.ZALSALIO_UniformItemChg();
				     tempitemList.ReadUnzipBuf(_buf);
	
					 this.itemList.Add(tempitemList);
				}
			}
			this.roomType = _buf.getInt();
			this.summonId = _buf.getLong();
			this.summonScore = _buf.getLong();
			this.srcSummonScore = _buf.getLong();
			{
				// The second list follows the four fields after roomType and reads its count the
				// same way as the first list.
				short	guildPlusShowItemList_size = _buf.getShort();
				
				for(int i = 0; i < guildPlusShowItemList_size; i++  )
				{
				     Common.ZALSALIO_UniformItem tempguildPlusShowItemList = new Common.ZALSALIO_UniformItem();
				     tempguildPlusShowItemList.ReadUnzipBuf(_buf);
	
					 this.guildPlusShowItemList.Add(tempguildPlusShowItemList);
				}
			}
		}

		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong(this.grades);
			_buf.putInt(this.starhoner);
			_buf.putLong(this.legendscore);
			{
				// The count is written before the items so that ReadUnzipBuf knows how many items
				// to read back.
				_buf.putShort((short)itemList.Count);
					 
				for(int i = 0; i < itemList.Count; i++  )
				{
					 itemList[i].PutUnzipBuf(_buf);
				}
			}
			_buf.putInt(this.roomType);
			_buf.putLong(this.summonId);
			_buf.putLong(this.summonScore);
			_buf.putLong(this.srcSummonScore);
			{
				_buf.putShort((short)guildPlusShowItemList.Count);
					 
				for(int i = 0; i < guildPlusShowItemList.Count; i++  )
				{
					 guildPlusShowItemList[i].PutUnzipBuf(_buf);
				}
			}
		}

		public byte[] makeFullPackage()
		{
		    // The body size from GetBufSize depends on the current list counts, so items added
		    // after this call are not covered by the allocation.
		    int	bufSize = GetBufSize() + 2;
			
			ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			buf.put(getMainOrder());
			buf.put(getSubOrder());
			
			PutUnzipBuf(buf);

			return buf.getBuf();
		}
		
		/// <summary>
		/// The caller must size the buffer, for example with GetFullPackBufSize taken after the
		/// lists are filled; a null buffer is ignored.
		/// </summary>
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if (null == _recBuf)
			{
				return;
			}
			
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
		
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
		    int	bufSize = GetBufSize();
		
			ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
		
			PutUnzipBuf(buf);
			
			return buf.getBuf();
		}

		/// <summary>
		/// Expects only the body, beginning at grades, with no order bytes in front.
		/// </summary>
		public void readPackage(byte[] _buf)
		{
			 ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			 
			 ReadUnzipBuf(buf);
			 
			 return;
		}
		
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}

	}
}
