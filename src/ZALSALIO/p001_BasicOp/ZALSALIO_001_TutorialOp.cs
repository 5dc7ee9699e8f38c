/*
 * Two server-to-client messages in main order 1 share one serialization pattern: setters fill the
 * fields, PutUnzipBuf writes the body in a fixed field order, and ReadUnzipBuf reads it back in
 * that same order. makeFullPackage puts the main and sub order bytes in front of the body,
 * makePackage produces the body alone, and readPackage parses a body that has no order bytes. The
 * tutorial message (1/4) has no fields at all. The system notice (1/10) carries an int, a string
 * and a counted list of strings.
 */
using System;
using System.Collections.Generic;

using ALBasicProtocolPack;

namespace ZALSALIO.p001_BasicOp
{

	// 向客户端广播教程数据埋点信息
    public class ZALSALIO_001_004_RetTutorialDataBuriedPoint : _IALProtocolStructure
	{
		public ZALSALIO_001_004_RetTutorialDataBuriedPoint()
		{
		}

		public byte getMainOrder() { return 1; }

		public byte getSubOrder() { return 4; }

		public int GetBufSize()
		{
			// The body is empty, so makeFullPackage produces only the two order bytes, 1 then 4,
			// and makePackage an empty body.
			int _iLen = 0;

			return _iLen;
		}

		public int GetFullPackBufSize()
		{
			int _iLen = 2;	// GetBufSize() 数据长度 + 协议主副定义长度

			return _iLen;
		}

		/// <summary>
		/// Nothing is read, so readPackage consumes no bytes from the buffer; PutUnzipBuf below
		/// likewise writes nothing.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
		}

		/// <summary>
		/// 生成完整的网络传输数据包，包括包的总长，主副协议，协议数据，用于发包.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int _iCapacity = this.GetBufSize() + 2;			// GetBufSize() 数据长度 + 协议主副定义长度

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);

			_buf.put(this.getMainOrder());	// 主协议定义
			_buf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// A null buffer returns silently, writing nothing and raising no error.
			if (_recBuf ==null)return;
		
			_recBuf.put(this.getMainOrder());	// 主协议定义
			_recBuf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_recBuf);	// 放入 报文体,不带长度的数据
		}

		/// <summary>
		/// 生成纯粹的报文体数据用于包体的传输使用.
		/// </summary>
		public byte[] makePackage()
		{
			int _iCapacity = this.GetBufSize();

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);		

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf _cbuf = new ALProtocolBuf(_buf);

			this.ReadUnzipBuf(_cbuf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}


	}
	
	// 系统消息
    public class ZALSALIO_001_010_RetSystemNotice : _IALProtocolStructure
	{
		// 表z
		private int clientType;
		// 内容
		private string content;
		// 参数
		private List<string> param;

		public ZALSALIO_001_010_RetSystemNotice()
		{
			clientType = 0;
			content = string.Empty;
			param = new List<string>();
		}

		public byte getMainOrder() { return 1; }

		public byte getSubOrder() { return 10; }

		public int getClientType()
		{
			return clientType;
		}

		public void setClientType(int _clientType)
		{
			this.clientType = _clientType;
		}

		public string getContent()
		{
			return content;
		}

		public void setContent(string _content)
		{
			this.content = _content;
		}

		public List<string> getParam()
		{
			return param;
		}

		public void addParam(string _param)
		{
			this.param.Add(_param);
		}

		public int GetBufSize()
		{
			// The count starts at 4 for the int clientType, then adds the content's encoded size,
			// 2 for the short parameter count, and each parameter's string size. With no
			// parameters the loop adds nothing, so the total is 4 + content size + 2.
			int _iLen = 4;
			_iLen += ALProtocolCommon.GetStringBufSize( content );	// 内容
			_iLen += 2;	// 参数个数
			for ( int i = 0; i < param.Count; i++ ){
				_iLen += ALProtocolCommon.GetStringBufSize( param[i] ); // param[i]
			}
			return _iLen;
		}

		public int GetFullPackBufSize()
		{
			// Same sum as GetBufSize but starting from 6; the extra 2 are the main and sub order
			// bytes that makeFullPackage writes ahead of the body.
			int _iLen = 6;	// GetBufSize() 数据长度 + 协议主副定义长度
			_iLen += ALProtocolCommon.GetStringBufSize( content );	// 内容
			_iLen += 2;	// 参数个数
			for ( int i = 0; i < param.Count; i++ ){
				_iLen += ALProtocolCommon.GetStringBufSize( param[i] ); // param[i]
			}
			return _iLen;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// Fields are read in exactly the order PutUnzipBuf writes them: int, string, short
			// count, then that many strings. Changing either side alone shifts every later field.
			this.clientType = _buf.getInt();
			this.content = _buf.getString();
			// 参数
			short _paramLen = _buf.getShort();
			// Parsed entries are appended to the existing list, which is not cleared first, so
			// parsing into an instance that already holds parameters keeps the old ones in front.
			// A zero or negative count reads none.
			for ( int i = 0; i < _paramLen; i++){
				string _paramTemp = string.Empty;
				_paramTemp = _buf.getString();
				this.param.Add( _paramTemp );
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putInt(clientType);
			_buf.putString(content);
			// The count goes out as a 16-bit short ahead of the strings, so the reader knows how
			// many strings to take.
			_buf.putShort( (short)param.Count );
			for ( int i = 0; i < param.Count; i++ ){
				_buf.putString( param[i] );
			}
		}

		/// <summary>
		/// 生成完整的网络传输数据包，包括包的总长，主副协议，协议数据，用于发包.
		/// </summary>
		public byte[] makeFullPackage()
		{
			// Capacity is the body size plus 2, the same value as GetFullPackBufSize. The code
			// writes main order 1, then sub order 10, then the body.
			int _iCapacity = this.GetBufSize() + 2;			// GetBufSize() 数据长度 + 协议主副定义长度

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);

			_buf.put(this.getMainOrder());	// 主协议定义
			_buf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf ==null)return;
		
			_recBuf.put(this.getMainOrder());	// 主协议定义
			_recBuf.put( this.getSubOrder());	// 副协议定义

			this.PutUnzipBuf(_recBuf);	// 放入 报文体,不带长度的数据
		}

		/// <summary>
		/// 生成纯粹的报文体数据用于包体的传输使用.
		/// </summary>
		public byte[] makePackage()
		{
			int _iCapacity = this.GetBufSize();

			ALProtocolBuf _buf = ALProtocolBuf.allocate(_iCapacity);		

			this.PutUnzipBuf(_buf);	// 放入 报文体,不带长度的数据

			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			// Wraps the raw array and parses it as a bare body, so it matches the output of
			// makePackage. An array from makeFullPackage would have its two order bytes read as
			// the start of clientType.
			ALProtocolBuf _cbuf = new ALProtocolBuf(_buf);

			this.ReadUnzipBuf(_cbuf);
		}

		public void readPackage(ALProtocolBuf _buf)
		{
			this.ReadUnzipBuf(_buf);
		}


	}

}
