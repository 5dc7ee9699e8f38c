/*
 * Builds and parses the request at main order 3, sub order 24, whose body is one int grade. The
 * sizes are fixed at 4 body bytes, or 6 with the order bytes, so nothing is measured at run time.
 * A caller sets the grade and then calls makeFullPackage for header plus body, or makePackage for
 * the body alone. readPackage fills grade from a buffer positioned at the body.
 */
using UnityEngine;

namespace OBLANOR.p003_NormalOp
{
    /**请求领取每日排位连胜奖励*/
    public class OBLANOR_003_024_ReqFetchDailyLadderGradeReward : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Defaults to 0, and its value is written as given because no range is checked here.
        /// </summary>
        private int grade;
    
        public OBLANOR_003_024_ReqFetchDailyLadderGradeReward()
        {
            grade = 0;
        }

        public byte getMainOrder()
        {
           	return 3;
        }

        public byte getSubOrder()
        {
        	return 24;
        }

        public int getGrade()
        {
            return grade;
        }

        public void setGrade(int _grade)
        {
            grade = _grade;
        }

        public int GetBufSize()
        {
            // The 4 bytes match the single putInt in PutUnzipBuf, so adding a field means raising
            // both size methods.
            var retBufSize = 4;

            return retBufSize;
        }

        public int GetFullPackBufSize()
        {
            // The 4 body bytes plus the main and sub order bytes give 6.
            var retBufSize = 6;

            return retBufSize;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {    
            grade = _buf.getInt();
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putInt(grade);
        }

        public byte[] makeFullPackage()
        {
            // 4 + 2 = 6 bytes, laid out as 3, 24, then the grade.
            var bufSize = GetBufSize() + 2;
            var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            buf.put(3);
            buf.put(24);
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null target is ignored without writing and without an error.
            if(_recBuf == null)
            {
                return;
            }

            _recBuf.put(3);
            _recBuf.put(24);
            PutUnzipBuf(_recBuf);
        }

        public byte[] makePackage()
        {
            var bufSize = GetBufSize();
            var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        public void readPackage(byte[] _buf)
        {
            // The array has to begin at the grade, because ReadUnzipBuf takes the first int from
            // the buffer.
            var readBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(readBuf);
        }

        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
