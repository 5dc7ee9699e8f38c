/*
 * A read/write cursor over one byte array: every put writes at the shared position and moves it
 * forward, and every get reads there and moves it forward, so a reader must call the getters in
 * the same order and with the same types the writer used. Shorts and ints are read through
 * ALProtocolCommon helpers that take the position by ref, so they advance the same cursor. Longs,
 * floats, strings and byte blocks are encoded here. The array never grows: allocate fixes its
 * size, and writing past the end throws instead of resizing.
 */
using System;
using System.Text;
namespace ALBasicProtocolPack
{
	/// <summary>
	/// The byte buffer every message writes into and reads from. Numbers are big-endian; a string is
	/// a 2-byte length followed by its UTF-8 bytes; a byte block is a 4-byte length and its bytes.
	/// </summary>
	public class ALProtocolBuf
	{
		private byte[] buf = null;
		/// <summary>
		/// Index of the next byte to read or write, shared by every put and get; setPosition lets a
		/// caller rewind or skip.
		/// </summary>
		private int position = 0;
		//-------------------------------------------------
		public ALProtocolBuf(byte[] _buf)
		{
			buf = _buf;
			position = 0;
		}
		//-------------------------------------------------
		public static ALProtocolBuf allocate(int _size)
		{
			return new ALProtocolBuf(new byte[_size]);
		}
		//-------------------------------------------------
		public byte[] getBuf()
		{
			return buf;
		}
		public int getCurPos()
		{
			return position;
		}
		public void setPosition(int _position)
		{
			position = _position;
		}
		//-------------------------------------------------
		public void put(byte _value)
		{
			buf[position++] = _value;
		}
		public byte get()
		{
			return buf[position++];
		}
		//-------------------------------------------------
		public void putShort(short _value)
		{
			// High byte first, so 0x1234 is stored as 0x12 then 0x34.
			buf[position++] = (byte)(_value >> 8);
			buf[position++] = (byte)_value;
		}
		public short getShort()
		{
			return ALProtocolCommon.getShort(buf, ref position);
		}
		//-------------------------------------------------
		public void putInt(int _value)
		{
			// Shifts of 24, 16, 8 and 0 store 0x01020304 as 01 02 03 04; putLong below does the
			// same over eight bytes.
			for (int i = 3; i >= 0; --i)
				buf[position++] = (byte)(_value >> (i * 8));
		}
		public int getInt()
		{
			return ALProtocolCommon.getInt(buf, ref position);
		}
		//-------------------------------------------------
		public void putLong(long _value)
		{
			for (int i = 7; i >= 0; --i)
				buf[position++] = (byte)(_value >> (i * 8));
		}
		public long getLong()
		{
			long value = 0;
			for (int i = 0; i < 8; ++i)
				value = (value << 8) | buf[position++];
			return value;
		}
		//-------------------------------------------------
		public void putFloat(float _value)
		{
			// The float travels as its raw IEEE 754 bit pattern through the int path, so it keeps
			// the big-endian order, and getFloat turns the same bits back into the value.
			putInt(BitConverter.SingleToInt32Bits(_value));
		}
		public float getFloat()
		{
			return BitConverter.Int32BitsToSingle(getInt());
		}
		//-------------------------------------------------
		public void putString(string _value)
		{
			// A null string is written as an empty one, so it reads back as "" and never as null.
			byte[] bytes = Encoding.UTF8.GetBytes(_value ?? string.Empty);
			// The prefix counts UTF-8 bytes, not characters: "é" is one character but writes a
			// prefix of 2.
			putShort((short)bytes.Length);
			Array.Copy(bytes, 0, buf, position, bytes.Length);
			position += bytes.Length;
		}
		public string getString()
		{
			// Read as unsigned, so the prefix is taken as a length from 0 to 65535.
			int len = (ushort)getShort();
			string value = Encoding.UTF8.GetString(buf, position, len);
			position += len;
			return value;
		}
		//-------------------------------------------------
		public void putByteBuffer(byte[] _value)
		{
			// Null and empty are both written as length 0, and getByteBuffer then returns an empty
			// array rather than null.
			int len = (_value == null) ? 0 : _value.Length;
			putInt(len);
			if (len > 0)
				Array.Copy(_value, 0, buf, position, len);
			position += len;
		}
		public byte[] getByteBuffer()
		{
			int len = getInt();
			byte[] value = new byte[len];
			Array.Copy(buf, position, value, 0, len);
			position += len;
			return value;
		}
	}//endclass
}//endnamespace
