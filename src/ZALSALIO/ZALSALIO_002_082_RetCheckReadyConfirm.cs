/*
 * Carries a single error code as message 2/82, a 4-byte body that makeFullPackage places behind
 * the order bytes 2 and 82 and that makePackage and readPackage pass bare.
 */
namespace ZALSALIO
{
	namespace p002_MatchOp
	{
		public class ZALSALIO_002_082_RetCheckReadyConfirm : ALBasicProtocolPack._IALProtocolStructure
		{

			//	错误码--0是正确
			private int errCode;

			// 构造函数 初始化默认参数
			public ZALSALIO_002_082_RetCheckReadyConfirm()
			{
				errCode = 0;
			}

			public byte getMainOrder() { return 2; }
			public byte getSubOrder() { return 82; }

			// 获取 或者设置 成员变量
			//	错误码--0是正确
			public int getErrCode()
			{
				return errCode;
			}
			public void setErrCode(int _errCode)
			{
				errCode = _errCode;
			}

			public int GetBufSize()
			{
				// One int, 4 bytes.
				int bufSize = 4;
				return bufSize;
			}

			public int GetFullPackBufSize()
			{
				// 4 body bytes + 2 order bytes = 6.
				int bufSize = 6;
				return bufSize;
			}

			// 把字节缓冲数据的内容读取到本协议结构的每个成员变量中。
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				// The buffer must already stand at the body, past any order bytes.
				errCode = _buf.getInt();
			}

			// 把本协议结构的每个成员变量的内容写入到协议缓冲中(不带包头)
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putInt(errCode);
			}

			// 把数据放进内部小包，然后获取整个包的字节，生成数据传输包
			public byte[] makeFullPackage()
			{
				int packageLen = GetBufSize() + 2; // 算来的包长度(不计算解包长度这2个字节) + 包头长度2字节 
				// Allocates 6 bytes: main order, sub order, then the 4-byte code.
				ALBasicProtocolPack.ALProtocolBuf recBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packageLen);
				recBuf.put(getMainOrder());
				recBuf.put(getSubOrder());
				PutUnzipBuf(recBuf);
				return recBuf.getBuf();
			}

			// 把数据放进内部小包
			public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
			{
				if (_recBuf == null)
				{
					return;
				}

				_recBuf.put(getMainOrder());
				_recBuf.put(getSubOrder());
				PutUnzipBuf(_recBuf);
			}

			// 把数据放进内部小包，然后获取整个包的字节，生成数据传输包
			public byte[] makePackage()
			{
				int packageLen = GetBufSize(); // 算来的包长度(不计算解包长度这2个字节)
				ALBasicProtocolPack.ALProtocolBuf recBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packageLen);
				PutUnzipBuf(recBuf);
				return recBuf.getBuf();
			}

			// 把字节数据读取到本协议结构的每个成员变量中
			public void readPackage(byte[] _buf)
			{
				// Expects the 4-byte body only, as makePackage() produces it.
				ALBasicProtocolPack.ALProtocolBuf recBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
				ReadUnzipBuf(recBuf);
			}

			// 把字节缓冲读取到本协议结构的每个成员变量中
			public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				ReadUnzipBuf(_buf);
			}
		}
	}
}
