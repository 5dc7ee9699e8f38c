using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using ALBasicProtocolPack;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// TCP client of a game server. login() connects off the main loop, sends the login frame and
    /// reads the login answer; every later frame from the server is one message, handed to
    /// receiveMes on the main loop through ALMonoTaskMgr, like every callback of this class.
    ///
    /// Wire format, both ways: a frame is a 4-byte big-endian length and that many bytes. The
    /// client's first frame is the login: client type (int), user name, password and custom
    /// message (strings as ALProtocolBuf writes them). The server's first frame is the answer: one
    /// byte, 1 for success, and a custom message string. After that each frame holds one message
    /// as _IALProtocolStructure.makeFullPackage builds it. The static helpers below read and write
    /// this format, for this class and for a server that speaks it.
    /// </summary>
    public abstract class _AALBasicClient : _IALProtocolDealer
    {
        /// <summary>
        /// A frame longer than this is taken as a broken stream.
        /// </summary>
        public const int MAX_FRAME_SIZE = 16 * 1024 * 1024;

        private string _m_sConnectIp;
        private int _m_iPort;
        private int _m_iClientType;
        private string _m_sUserName;
        private string _m_sPassword;
        private string _m_sCustomMsg;

        private ClientStat _m_eStat = ClientStat.NONE;
        private volatile bool _m_bIsExit = false;
        private TcpClient _m_tcClient = null;
        private NetworkStream _m_nsStream = null;
        // The stream that sendMes writes to, set once the login has succeeded
        private NetworkStream _m_nsSendStream = null;
        private object _m_oSendLock = new object();

        protected _AALBasicClient(string _connectIp, int _port, int _clientType, string _userName, string _password, string _customMsg)
        {
            _m_sConnectIp = _connectIp;
            _m_iPort = _port;
            _m_iClientType = _clientType;
            _m_sUserName = _userName;
            _m_sPassword = _password;
            _m_sCustomMsg = _customMsg;
        }

        public ClientStat stat
        {
            get { return _m_eStat; }
        }

        /// <summary>
        /// True until the client has logged in, as nothing can be sent before, and once it has logged
        /// out or lost its connection; it does not connect again.
        /// </summary>
        public bool isExit
        {
            get { return _m_bIsExit || null == _m_nsSendStream; }
        }

        public string getConnectIP() { return _m_sConnectIp; }
        public int getConnectPort() { return _m_iPort; }
        public int getClientType() { return _m_iClientType; }
        public string getUserName() { return _m_sUserName; }
        public string getUserPassword() { return _m_sPassword; }
        public string getCustomMsg() { return _m_sCustomMsg; }

        public abstract void receiveMes(byte[] _mes);
        public abstract void InitFail();
        public abstract void ConnectFail();
        public abstract void LoginFail();
        public abstract void LoginSuc(string _customRetMsg);
        public abstract void Disconnect(DisconnectReason _reason);

        /// <summary>
        /// Called by login() before connecting; false ends the login with InitFail.
        /// </summary>
        protected abstract bool _onInitConnection();

        /// <summary>
        /// Starts the connection and login on a worker thread; the result comes back through
        /// LoginSuc, LoginFail, ConnectFail or InitFail on the main loop.
        /// </summary>
        public void login()
        {
            if (_m_eStat != ClientStat.NONE || _m_bIsExit)
            {
                return;
            }
            _m_eStat = ClientStat.INIT;
            if (!_onInitConnection())
            {
                _m_bIsExit = true;
                _post(InitFail);
                return;
            }
            Thread thread = new Thread(_connectThread);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Closes the connection; no callback follows.
        /// </summary>
        public void logout()
        {
            _m_bIsExit = true;
            _m_eStat = ClientStat.DISCONNECTED;
            _close();
        }

        /// <summary>
        /// Sends one message in a frame; dropped when the client is not logged in.
        /// </summary>
        public void sendMes(_IALProtocolStructure _mes)
        {
            if (null == _mes)
            {
                return;
            }
            NetworkStream stream = _m_nsSendStream;
            if (null == stream || _m_bIsExit)
            {
                Debug.LogWarning("Client not logged in, message dropped: " + _mes.GetType().Name);
                return;
            }
            try
            {
                lock (_m_oSendLock)
                {
                    writeFrame(stream, _mes.makeFullPackage());
                }
            }
            catch (Exception _e)
            {
                // The reading thread sees the broken connection and reports it.
                Debug.LogError("Send message error: " + _e.Message);
            }
        }

        protected void _connectThread()
        {
            try
            {
                _m_tcClient = new TcpClient();
                _m_tcClient.NoDelay = true;
                _m_tcClient.Connect(_m_sConnectIp, _m_iPort);
                _m_nsStream = _m_tcClient.GetStream();
            }
            catch (Exception _e)
            {
                Debug.LogError("Connect " + _m_sConnectIp + ":" + _m_iPort + " fail: " + _e.Message);
                _close();
                if (!_m_bIsExit)
                {
                    _m_bIsExit = true;
                    _post(ConnectFail);
                }
                return;
            }
            if (_m_bIsExit)
            {
                _close();
                return;
            }
            _m_eStat = ClientStat.CONNECTED;

            // Login
            byte[] answer = null;
            try
            {
                lock (_m_oSendLock)
                {
                    writeFrame(_m_nsStream, makeLoginMes(_m_iClientType, _m_sUserName, _m_sPassword, _m_sCustomMsg));
                }
                answer = readFrame(_m_nsStream);
            }
            catch (Exception _e)
            {
                Debug.LogError("Login " + _m_sConnectIp + ":" + _m_iPort + " error: " + _e.Message);
            }
            if (_m_bIsExit)
            {
                _close();
                return;
            }
            bool isSuc = false;
            string customRetMsg = null;
            if (null == answer || !readLoginRetMes(answer, out isSuc, out customRetMsg))
            {
                _close();
                _m_bIsExit = true;
                _post(ConnectFail);
                return;
            }
            if (!isSuc)
            {
                _close();
                _m_bIsExit = true;
                _post(LoginFail);
                return;
            }
            _m_eStat = ClientStat.LOGIN;
            _m_nsSendStream = _m_nsStream;
            ALMonoTaskMgr.instance.addMonoTask(new ALBasicClientOBjDelegateMonoTask<string>(LoginSuc, customRetMsg));

            _receiveLoop();
        }

        protected void _receiveLoop()
        {
            DisconnectReason reason = DisconnectReason.NONE;
            while (!_m_bIsExit)
            {
                byte[] mes = null;
                try
                {
                    mes = readFrame(_m_nsStream);
                }
                catch (Exception)
                {
                    reason = DisconnectReason.READING_ERROR;
                    break;
                }
                if (null == mes)
                {
                    reason = DisconnectReason.DISCONNECTED;
                    break;
                }
                if (mes.Length == 0)
                {
                    reason = DisconnectReason.DATA_EMPTY;
                    break;
                }
                ALMonoTaskMgr.instance.addMonoTask(new ALBasicClientOBjDelegateMonoTask<byte[]>(receiveMes, mes));
            }
            _close();
            if (_m_bIsExit)
            {
                return;
            }
            _m_bIsExit = true;
            _m_eStat = ClientStat.DISCONNECTED;
            ALMonoTaskMgr.instance.addMonoTask(new ALBasicClientOBjDelegateMonoTask<DisconnectReason>(Disconnect, reason));
        }

        protected void _close()
        {
            NetworkStream stream = _m_nsStream;
            TcpClient client = _m_tcClient;
            _m_nsSendStream = null;
            _m_nsStream = null;
            _m_tcClient = null;
            if (null != stream)
            {
                stream.Close();
            }
            if (null != client)
            {
                client.Close();
            }
        }

        private static void _post(Action _action)
        {
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_action));
        }

        #region wire format

        public static void writeFrame(Stream _stream, byte[] _payload)
        {
            int len = (null == _payload) ? 0 : _payload.Length;
            byte[] frame = new byte[4 + len];
            frame[0] = (byte)(len >> 24);
            frame[1] = (byte)(len >> 16);
            frame[2] = (byte)(len >> 8);
            frame[3] = (byte)len;
            if (len > 0)
            {
                Array.Copy(_payload, 0, frame, 4, len);
            }
            _stream.Write(frame, 0, frame.Length);
            _stream.Flush();
        }

        /// <summary>
        /// Reads one frame's payload; null when the stream ends before a frame starts. A stream
        /// that ends inside a frame, or a length out of range, throws IOException.
        /// </summary>
        public static byte[] readFrame(Stream _stream)
        {
            byte[] head = new byte[4];
            int read = _readFully(_stream, head);
            if (read == 0)
            {
                return null;
            }
            if (read < 4)
            {
                throw new IOException("Stream ended inside a frame head");
            }
            int offset = 0;
            int len = ALProtocolCommon.getInt(head, ref offset);
            if (len < 0 || len > MAX_FRAME_SIZE)
            {
                throw new IOException("Bad frame length: " + len);
            }
            byte[] payload = new byte[len];
            if (_readFully(_stream, payload) < len)
            {
                throw new IOException("Stream ended inside a frame");
            }
            return payload;
        }

        private static int _readFully(Stream _stream, byte[] _buf)
        {
            int total = 0;
            while (total < _buf.Length)
            {
                int read = _stream.Read(_buf, total, _buf.Length - total);
                if (read <= 0)
                {
                    break;
                }
                total += read;
            }
            return total;
        }

        public static byte[] makeLoginMes(int _clientType, string _userName, string _password, string _customMsg)
        {
            ALProtocolBuf buf = ALProtocolBuf.allocate(4 + ALProtocolCommon.GetStringBufSize(_userName)
                + ALProtocolCommon.GetStringBufSize(_password) + ALProtocolCommon.GetStringBufSize(_customMsg));
            buf.putInt(_clientType);
            buf.putString(_userName);
            buf.putString(_password);
            buf.putString(_customMsg);
            return buf.getBuf();
        }

        /// <summary>
        /// False when _mes is no login message.
        /// </summary>
        public static bool readLoginMes(byte[] _mes, out int _clientType, out string _userName, out string _password, out string _customMsg)
        {
            _clientType = 0;
            _userName = _password = _customMsg = null;
            try
            {
                ALProtocolBuf buf = new ALProtocolBuf(_mes);
                _clientType = buf.getInt();
                _userName = buf.getString();
                _password = buf.getString();
                _customMsg = buf.getString();
                return buf.getCurPos() == _mes.Length;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static byte[] makeLoginRetMes(bool _isSuc, string _customRetMsg)
        {
            ALProtocolBuf buf = ALProtocolBuf.allocate(1 + ALProtocolCommon.GetStringBufSize(_customRetMsg));
            buf.put((byte)(_isSuc ? 1 : 0));
            buf.putString(_customRetMsg);
            return buf.getBuf();
        }

        /// <summary>
        /// False when _mes is no login answer.
        /// </summary>
        public static bool readLoginRetMes(byte[] _mes, out bool _isSuc, out string _customRetMsg)
        {
            _isSuc = false;
            _customRetMsg = null;
            try
            {
                ALProtocolBuf buf = new ALProtocolBuf(_mes);
                _isSuc = buf.get() == 1;
                _customRetMsg = buf.getString();
                return buf.getCurPos() == _mes.Length;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
