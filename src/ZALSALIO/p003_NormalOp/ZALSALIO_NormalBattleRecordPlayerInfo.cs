/*
 * One player's entry in a normal battle record: uid, icon, a robot flag, name, grade, star honor,
 * legend score and a Common_Lineup. The layout matches the elite entry except for a one-byte robot
 * flag written right after icon. The byte-level methods keep a fixed field order, and GetBufSize
 * sums the fixed widths, the string size and the lineup size. ZALSALIO_NormalBattleRecordCamp
 * writes a list of these one after another, so any drift between writing and reading shifts every
 * following player.
 */
using ALBasicProtocolPack;
namespace ZALSALIO.p003_NormalOp
{
    public class ZALSALIO_NormalBattleRecordPlayerInfo : _IALProtocolStructure
    {
        private long uid;
        private long icon;
        /// <summary>
        /// Sent as a single byte, 1 for true and 0 for false.
        /// </summary>
        private bool isRobot;
        private string playerName;
        private int grade;
        private int starHonor;
        private long legendScore;
        /// <summary>
        /// Reused by ReadUnzipBuf, which fills the existing object instead of creating a new one.
        /// </summary>
        private Common.Common_Lineup lineup;
        public ZALSALIO_NormalBattleRecordPlayerInfo()
        {
            uid = 0L;
            icon = 0L;
            isRobot = false;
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

        public bool getIsRobot()
        {
            return isRobot;
        }

        public void setIsRobot(bool _isRobot)
        {
            isRobot = _isRobot;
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
            // 33 = 8 (uid) + 8 (icon) + 1 (isRobot) + 4 (grade) + 4 (starHonor) + 8 (legendScore).
            // The name and the lineup are added by their own size functions.
            var _ret_ = 33;
            _ret_ += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(this.playerName);
            _ret_ += lineup.GetBufSize();
            return _ret_;
        }

        public int GetFullPackBufSize()
        {
            // GetBufSize plus the 2 order bytes, hence 35.
            var _ret_ = 35;
            _ret_ += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(this.playerName);
            _ret_ += lineup.GetBufSize();
            return _ret_;
        }

        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            uid = _buf.getLong();
            icon = _buf.getLong();
            // Any nonzero byte reads as true, so only 0 maps to false.
            isRobot = _buf.get()==0?false:true;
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
            // Placed between icon and playerName. ReadUnzipBuf reads it at that same position, and
            // moving it on one side only would misalign all later fields.
            _buf.put((byte)(isRobot?1:0));
            _buf.putString(playerName);
            _buf.putInt(this.grade);
            _buf.putInt(this.starHonor);
            _buf.putLong(this.legendScore);
            lineup.PutUnzipBuf(_buf);
        }

        public byte[] makeFullPackage()
        {
            // Two order bytes (0, 0) go in front of the payload, so the buffer is sized
            // GetBufSize() + 2.
            var _fullBufSize_ = GetBufSize() + 2;
            var _fullBuf_ = ALProtocolBuf.allocate(_fullBufSize_);
            _fullBuf_.put(0);
            _fullBuf_.put(0);
            PutUnzipBuf(_fullBuf_);
            return _fullBuf_.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // Returns without writing anything when no buffer is given.
            if (null == _recBuf){return;}
            _recBuf.put(0);
            _recBuf.put(0);
            PutUnzipBuf(_recBuf);
            return;
        }

        public byte[] makePackage()
        {
            // Payload only, matching what readPackage decodes.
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
