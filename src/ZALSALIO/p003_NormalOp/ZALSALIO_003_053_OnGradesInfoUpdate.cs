/*
 * Pushes three score values as message 3/53: grades, starhoner and legendscore, written and read
 * as long, int, long in that order. The fixed 20-byte body (8 + 4 + 8) lets GetBufSize return a
 * constant. The full package adds the order bytes 3 and 53, for 22 bytes.
 */
namespace ZALSALIO.p003_NormalOp
{
    using ALBasicProtocolPack;

    public class ZALSALIO_003_053_OnGradesInfoUpdate : _IALProtocolStructure
    {
        private long grades;
        private int starhoner;
        private long legendscore;

        public ZALSALIO_003_053_OnGradesInfoUpdate()
        {
            grades = 0;
            starhoner = 0;
            legendscore = 0;
        }

        public byte getMainOrder()
        {
            return 3;
        }

        public byte getSubOrder()
        {
            return 53;
        }

        public long getGrades()
        {
            return grades;
        }

        public void setGrades(long _grades)
        {
            grades = _grades;
        }

        public int getStarhoner()
        {
            return starhoner;
        }

        public void setStarhoner(int _starhoner)
        {
            starhoner = _starhoner;
        }

        public long getLegendscore()
        {
            return legendscore;
        }

        public void setLegendscore(long _legendscore)
        {
            legendscore = _legendscore;
        }

        public int GetBufSize()
        {
            // 8 for grades, 4 for starhoner, 8 for legendscore.
            int result = 20;
            return result;
        }

        public int GetFullPackBufSize()
        {
            int result = 22;
            return result;
        }

        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The order must match PutUnzipBuf exactly. The fields carry no tags, so swapping the
            // int with a long would misread all three.
            grades = _buf.getLong();
            starhoner = _buf.getInt();
            legendscore = _buf.getLong();
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(grades);
            _buf.putInt(starhoner);
            _buf.putLong(legendscore);
        }

        public byte[] makeFullPackage()
        {
            // 20 + 2 = 22 bytes, equal to GetFullPackBufSize.
            int m_bufSize = GetBufSize() + 2;
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(m_bufSize);

            _recBuf.put((byte)3);
            _recBuf.put((byte)53);

            PutUnzipBuf(_recBuf);
            return _recBuf.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // A null buffer returns at once with nothing written.
            if (_recBuf == null) return;
            _recBuf.put((byte)3);
            _recBuf.put((byte)53);

            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int m_bufSize = GetBufSize();
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(m_bufSize);

            PutUnzipBuf(_recBuf);
            return _recBuf.getBuf();
        }

        /// <summary>
        /// Expects the bare 20-byte body, not a package that starts with the order bytes.
        /// </summary>
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf _recBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(_recBuf);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
