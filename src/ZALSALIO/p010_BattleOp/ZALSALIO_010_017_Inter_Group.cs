/*
 * Holds one group's result inside a camp entry and moves eight fields to and from a protocol
 * buffer in a fixed order. The setters fill the fields, PutUnzipBuf writes them, and ReadUnzipBuf
 * reads them back in the same order. makePackage and makeFullPackage wrap that body, the latter
 * with two order bytes that are both 0.
 */
namespace ZALSALIO.p010_BattleOp
{
	/// <summary>
	/// One group's result inside a camp. It is a fixed 44 bytes, a size that Inter_Camp.GetBufSize
	/// hard-codes.
	/// </summary>
	public class ZALSALIO_010_017_Inter_Group : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// The first field on the wire, written as a 4-byte int.
		/// </summary>
		private int groupId;
		/// <summary>
		/// A long, so it takes 8 bytes on the wire.
		/// </summary>
		private long grades;
		private int starhoner;
		private long legendscore;
		private int score;
		private int isMVP;
		private long honorInfo;
		/// <summary>
		/// A float written with putFloat, which counts as the last 4 of the 44 bytes.
		/// </summary>
		private float mvpScore;
		public ZALSALIO_010_017_Inter_Group()
		{
			this.groupId = 0;
			this.grades = 0L;
			this.starhoner = 0;	//星耀戒指是否生效
			this.legendscore = 0L;
			this.score = 0;
			this.isMVP = 0;
			this.honorInfo = 0L;	//荣誉位标记
			this.mvpScore = 0f;
		}
		/// <summary>
		/// Returns 0, the same as getSubOrder, so a full package of this type starts with two zero
		/// bytes.
		/// </summary>
		public byte getMainOrder()
		{
			return 0;
		}
		public byte getSubOrder()
		{
			return 0;
		}
		public int getGroupId()
		{
			return this.groupId;
		}
		public void setGroupId(int _groupId)
		{
			this.groupId = _groupId;
		}
		public long getGrades()
		{
			return this.grades;
		}
		public void setGrades(long _grades)
		{
			this.grades = _grades;
		}
		public int getStarhoner()
		{
			return this.starhoner;
		}
		public void setStarhoner(int _starhoner)
		{
			this.starhoner = _starhoner;
		}
		public long getLegendscore()
		{
			return this.legendscore;
		}
		public void setLegendscore(long _legendscore)
		{
			this.legendscore = _legendscore;
		}
		public int getScore()
		{
			return this.score;
		}
		public void setScore(int _score)
		{
			this.score = _score;
		}
		public int getIsMVP()
		{
			return this.isMVP;
		}
		public void setIsMVP(int _isMVP)
		{
			this.isMVP = _isMVP;
		}
		public long getHonorInfo()
		{
			return this.honorInfo;
		}
		public void setHonorInfo(long _honorInfo)
		{
			this.honorInfo = _honorInfo;
		}
		public float getMvpScore()
		{
			return this.mvpScore;
		}
		public void setMvpScore(float _mvpScore)
		{
			this.mvpScore = _mvpScore;
		}
		/// <summary>
		/// 4 (groupId) + 8 (grades) + 4 (starhoner) + 8 (legendscore) + 4 (score) + 4 (isMVP)
		/// + 8 (honorInfo) + 4 (mvpScore) = 44. Changing a field width here also means changing the
		/// 44 in Inter_Camp.
		/// </summary>
		public int GetBufSize()
		{
			int bufSize = 44;
			return bufSize;
		}
		/// <summary>
		/// 44 plus the 2 order bytes.
		/// </summary>
		public int GetFullPackBufSize()
		{
			int bufSize = 46;
			return bufSize;
		}
		/// <summary>
		/// The widths alternate int, long, int, long, int, int, long, float. Swapping any two reads
		/// shifts every later field, so this order must match PutUnzipBuf exactly.
		/// </summary>
		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.groupId = _buf.getInt();
			this.grades = _buf.getLong();
			this.starhoner = _buf.getInt();
			this.legendscore = _buf.getLong();
			this.score = _buf.getInt();
			this.isMVP = _buf.getInt();
			this.honorInfo = _buf.getLong();
			this.mvpScore = _buf.getFloat();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.groupId);
			_buf.putLong(this.grades);
			_buf.putInt(this.starhoner);
			_buf.putLong(this.legendscore);
			_buf.putInt(this.score);
			_buf.putInt(this.isMVP);
			_buf.putLong(this.honorInfo);
			_buf.putFloat(this.mvpScore);
		}
		public byte[] makeFullPackage()
		{
			int bufSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf _recBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			_recBuf.put(this.getMainOrder());
			_recBuf.put(this.getSubOrder());
			this.PutUnzipBuf(_recBuf);
			return _recBuf.getBuf();
		}
		/// <summary>
		/// Ignores a null buffer. Otherwise it appends two zero order bytes and the 44-byte body.
		/// </summary>
		public void makeFullPackage( ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put(this.getMainOrder());
			_recBuf.put(this.getSubOrder());
			this.PutUnzipBuf(_recBuf);
		}
		/// <summary>
		/// Allocates exactly 44 bytes and writes the body with no order bytes.
		/// </summary>
		public byte[] makePackage()
		{
			int bufSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _recBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			this.PutUnzipBuf(_recBuf);
			return _recBuf.getBuf();
		}
		/// <summary>
		/// Reads the 44-byte body from the start of the wrapped array. Order bytes are not skipped.
		/// </summary>
		public void readPackage( byte[] _buf)
		{
			ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			this.ReadUnzipBuf(buf);
		}
		public void readPackage( ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}
	}
}
