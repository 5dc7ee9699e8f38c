/*
 * Holds one player's entry in an elite battle record (uid, icon, name, grade, star honor, legend
 * score and a Common_Lineup) and turns it into and out of ALProtocolBuf bytes. PutUnzipBuf writes
 * the fields in a fixed order. ReadUnzipBuf reads them back in that same order, and both hand the
 * lineup to Common_Lineup's own methods, so any field change must be made in both. GetBufSize
 * gives the payload size so makePackage can allocate its buffer. makeFullPackage puts two order
 * bytes in front, here 0 and 0 as getMainOrder and getSubOrder return.
 */
using ALBasicProtocolPack;
namespace ZALSALIO.p003_NormalOp
{
    public class ZALSALIO_EliteBattleRecordPlayerInfo : _IALProtocolStructure
    {
        private long uid;
        private long icon;
        private string playerName;
        private int grade;
        private int starHonor;
        private long legendScore;
        /// <summary>
        /// Built non-null in the constructor and filled in place by ReadUnzipBuf. getLineup returns
        /// this same instance, so edits made through it appear in the next serialization.
        /// </summary>
        private Common.Common_Lineup lineup;
        public ZALSALIO_EliteBattleRecordPlayerInfo()
        {
            uid = 0L;
            icon = 0L;
            playerName = string.Empty;
            grade = 0;
            starHonor = 0;
            legendScore = 0L;
            lineup = new Common.Common_Lineup();
        }

        public byte getMainOrder()
        {
            return (byte)0;
        }

        public byte getSubOrder()
        {
            return (byte)0;
        }

        public long getUid()
        {
            return uid;
        }

        public void setUid(long _uid)
        {
            uid = _uid;
        }

        public long getIcon()
        {
            return icon;
        }

        public void setIcon(long _icon)
        {
            icon = _icon;
        }

        public string getPlayerName()
        {
            return playerName;
        }

        public void setPlayerName(string _playerName)
        {
            playerName = _playerName;
        }

        public int getGrade()
        {
            return grade;
        }

        public void setGrade(int _grade)
        {
            grade = _grade;
        }

        public int getStarHonor()
        {
            return starHonor;
        }

        public void setStarHonor(int _starHonor)
        {
            starHonor = _starHonor;
        }

        public long getLegendScore()
        {
            return legendScore;
        }

        public void setLegendScore(long _legendScore)
        {
            legendScore = _legendScore;
        }

        public Common.Common_Lineup getLineup()
        {
            return lineup;
        }

        public void setLineup(Common.Common_Lineup _lineup)
        {
            lineup = _lineup;
        }

        public int GetBufSize()
        {
            // 32 bytes of fixed-width fields: uid, icon and legendScore at 8 each, plus grade and
            // starHonor at 4 each. The name and the lineup vary in length and are added below.
            var _ret_ = 32;
            _ret_ += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(this.playerName);
            _ret_ += lineup.GetBufSize();
            return _ret_;
        }

        public int GetFullPackBufSize()
        {
            // The same sum as GetBufSize plus the 2 order bytes that makeFullPackage writes, so
            // the fixed part is 34 instead of 32.
            var _ret_ = 34;
            _ret_ += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(this.playerName);
            _ret_ += lineup.GetBufSize();
            return _ret_;
        }

        /// <summary>
        /// Must read in exactly the order PutUnzipBuf writes. It expects a payload without the two
        /// order bytes in front.
        /// </summary>
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            uid = _buf.getLong();
            icon = _buf.getLong();
            playerName = _buf.getString();
            grade = _buf.getInt();
            starHonor = _buf.getInt();
            legendScore = _buf.getLong();
            lineup.ReadUnzipBuf(_buf);
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(this.uid);
            _buf.putLong(this.icon);
            _buf.putString(playerName);
            _buf.putInt(this.grade);
            _buf.putInt(this.starHonor);
            _buf.putLong(this.legendScore);
            lineup.PutUnzipBuf(_buf);
        }

        public byte[] makeFullPackage()
        {
            // The payload size plus 2 for the main and sub order bytes, both 0 for this structure.
            var _fullBufSize_ = GetBufSize() + 2;
            var _fullBuf_ = ALProtocolBuf.allocate(_fullBufSize_);
            _fullBuf_.put(0);
            _fullBuf_.put(0);
            PutUnzipBuf(_fullBuf_);
            return _fullBuf_.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // A null buffer is ignored without error. Otherwise the two order bytes and then the
            // payload are written into the caller's buffer.
            if (null == _recBuf){return;}
            _recBuf.put(0);
            _recBuf.put(0);
            PutUnzipBuf(_recBuf);
            return;
        }

        public byte[] makePackage()
        {
            // Payload only, with no order bytes; this is the form that readPackage expects.
            var _tempBufSize_ = GetBufSize();
            var _tempBuf_ = ALProtocolBuf.allocate(_tempBufSize_);
            PutUnzipBuf(_tempBuf_);
            return _tempBuf_.getBuf();
        }

        public void readPackage(byte[] _buf)
        {
            var _tempBuf_ = new ALProtocolBuf(_buf);
            ReadUnzipBuf(_tempBuf_);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
