/*
 * A pair of floats, x then z, serialized through ALProtocolBuf as their raw bits in big-endian
 * order. The body is always 8 bytes, and the full package adds the two order bytes, both 0 here.
 * Reading must take x before z, as writing does.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// A float position on the battle plane.
	/// </summary>
	public class Common_FloatVec : _IALProtocolStructure {
		private float x;
		private float z;

		public Common_FloatVec() {
			x = 0;
			z = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public float getX() { return x; }
		public void setX(float _x) { x = _x; }
		public float getZ() { return z; }
		public void setZ(float _z) { z = _z; }

		/// <summary>
		/// Two floats of 4 bytes each, 8 bytes in total.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 4;
			return len;
		}

		/// <summary>
		/// Adds the two order bytes, giving 10.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 4;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			x = _buf.getFloat();
			z = _buf.getFloat();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putFloat(x);
			_buf.putFloat(z);
		}

		/// <summary>
		/// An array of exactly 10 bytes: the two order bytes, then x and z.
		/// </summary>
		public byte[] makeFullPackage() {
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
			int len = GetBufSize();
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		public void readPackage(byte[] _buf) {
			ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(tmpBuf);
		}

		/// <summary>
		/// Reads 8 bytes from the buffer's cursor and leaves it just after z.
		/// </summary>
		public void readPackage(ALProtocolBuf _buf) {
			ReadUnzipBuf(_buf);
		}
	}
}
