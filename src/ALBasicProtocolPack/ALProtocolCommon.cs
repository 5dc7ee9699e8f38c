using System.Text;
namespace ALBasicProtocolPack
{
	/// <summary>
	/// Sizes and reads shared by ALProtocolBuf and the code that walks raw packages.
	/// </summary>
	public static class ALProtocolCommon
	{
		/// <summary>
		/// What ALProtocolBuf.putString writes: a 2-byte length and the UTF-8 bytes.
		/// </summary>
		public static int GetStringBufSize(string _str)
		{
			return 2 + (string.IsNullOrEmpty(_str) ? 0 : Encoding.UTF8.GetByteCount(_str));
		}
		//-------------------------------------------------
		public static short getShort(byte[] _buf, ref int _offset)
		{
			short value = (short)((_buf[_offset] << 8) | _buf[_offset + 1]);
			_offset += 2;
			return value;
		}
		//-------------------------------------------------
		public static int getInt(byte[] _buf, ref int _offset)
		{
			int value = (_buf[_offset] << 24) | (_buf[_offset + 1] << 16) | (_buf[_offset + 2] << 8) | _buf[_offset + 3];
			_offset += 4;
			return value;
		}
	}//endclass
}//endnamespace
