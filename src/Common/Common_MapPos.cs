/*
 * Holds an x and z cell coordinate and serializes them as two 4-byte ints, x first. This gives an
 * 8-byte body, or a 10-byte full package with the two order bytes in front.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// A cell position on the battle map.
	/// </summary>
	public class Common_MapPos : _IALProtocolStructure {
		private int x;
		private int z;

		public Common_MapPos() {
			x = 0;
			z = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public int getX() { return x; }
		public void setX(int _x) { x = _x; }
		public int getZ() { return z; }
		public void setZ(int _z) { z = _z; }

		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 4;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 4;
			return len;
		}

		/// <summary>
		/// There is no length prefix and no type marker, so the caller must already know that the
		/// next 8 bytes are a position.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			x = _buf.getInt();
			z = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(x);
			_buf.putInt(z);
		}

		public byte[] makeFullPackage() {
			// Allocates exactly 10 bytes: order bytes 0 and 0, then x and z.
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(getMainOrder());
			tmpBuf.put(getSubOrder());
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
				return;
			}
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage() {
			// Returns only the 8 coordinate bytes, which readPackage(byte[]) reads back from the
			// start.
			int len = GetBufSize();
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		public void readPackage(byte[] _buf) {
			ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(tmpBuf);
		}

		public void readPackage(ALProtocolBuf _buf) {
			ReadUnzipBuf(_buf);
		}
	}
}
