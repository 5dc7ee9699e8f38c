/*
 * Holds an integer type and a long amount and converts them to and from protocol buffers.
 * PutUnzipBuf writes type then value, and ReadUnzipBuf reads them back in that same order, so the
 * two must change together. makeFullPackage writes the two order bytes, both zero, before that
 * body, while makePackage writes the body alone.
 */
using UnityEngine;









namespace Common{
	public class ZALSALIO_Currency : ALBasicProtocolPack._IALProtocolStructure

	{

		private int type;

		private long value;

		public ZALSALIO_Currency()

		{

			type = 0;

			value = 0;

		}

		public byte getMainOrder()

		{

			return 0;

		}

		public byte getSubOrder()

		{

			return 0;

		}

		public int getType()

		{

			return type;

		}

		public void setType(int _type)

		{

			type = _type;

		}

		public long getValue()

		{

			return value;

		}

		public void setValue(long _value)

		{

			value = _value;

		}

		public int GetBufSize()

		{

			// Twelve bytes covers a 4-byte int plus an 8-byte long as written by PutUnzipBuf; this
			// must be updated if fields change.
			int _serialCustomBuffSize = 12;

			return _serialCustomBuffSize;

		}

		public int GetFullPackBufSize()

		{

			// The two order bytes plus the 12-byte body, matching what makeFullPackage allocates.
			int _serialCustomBuffSize = 14;

			return _serialCustomBuffSize;

		}

		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)

		{

			type = _buf.getInt();

			value = _buf.getLong();

		}

		public void PutUnzipBuf (ALBasicProtocolPack.ALProtocolBuf _buf)

		{

			_buf.putInt (type);

			_buf.putLong (value);

		}

		public byte[] makeFullPackage()

		{

			int _serialCustomBuffSize = GetBufSize () + 2;

			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_serialCustomBuffSize);

			_buf.put(getMainOrder());

			_buf.put(getSubOrder());

			PutUnzipBuf (_buf);

			return _buf.getBuf();

		}

		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)

		{

			// A null buffer is ignored and nothing is written.
			if (_recBuf == null) {

				return;

			}

			_recBuf.put(getMainOrder());

			_recBuf.put(getSubOrder());

			PutUnzipBuf (_recBuf);

		}

		public byte[] makePackage()

		{

			int _serialCustomBuffSize = GetBufSize ();

			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_serialCustomBuffSize);

			PutUnzipBuf (_buf);

			return _buf.getBuf();

		}

		public void readPackage(byte[] _buf)

		{

			ALBasicProtocolPack.ALProtocolBuf _newBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);

			ReadUnzipBuf (_newBuf);

		}

		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)

		{

			ReadUnzipBuf (_buf);

		}

	}

}
