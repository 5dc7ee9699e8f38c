// Stand-in for the network side of the game's servers (the login server and the game server are
// not part of this project): a TCP server on 127.0.0.1 that speaks the client's wire format, as
// GarvaFen._AALBasicClient's static helpers read and write it. LoginServer and GameServer say what
// each answers.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ALBasicProtocolPack;
using GarvaFen;

namespace Servers
{
    /// <summary>
    /// Accepts connections on 127.0.0.1; on each, reads the client's login frame, answers it with
    /// what onLogin gives, and then hands each frame that arrives to onMessage, one message a frame.
    /// </summary>
    public abstract class FrameServer : IDisposable
    {
        /// <summary>
        /// One client's connection.
        /// </summary>
        public class Connection
        {
            private TcpClient _m_tcClient;
            private NetworkStream _m_nsStream;
            private object _m_oSendLock = new object();

            public Connection(TcpClient _client)
            {
                _m_tcClient = _client;
                _m_nsStream = _client.GetStream();
            }

            internal NetworkStream stream { get { return _m_nsStream; } }

            /// <summary>
            /// What the server keeps for this connection once the login is accepted.
            /// </summary>
            public object session;

            public void send(_IALProtocolStructure _mes)
            {
                sendFrame(_mes.makeFullPackage());
            }

            internal void sendFrame(byte[] _payload)
            {
                try
                {
                    lock (_m_oSendLock)
                    {
                        _AALBasicClient.writeFrame(_m_nsStream, _payload);
                    }
                }
                catch (Exception)
                {
                    // The reading loop sees the broken connection and ends it.
                }
            }

            public void close()
            {
                _m_tcClient.Close();
            }
        }

        private TcpListener _m_tlListener;
        private List<Connection> _m_lConnections = new List<Connection>();
        private volatile bool _m_bStopped = false;

        /// <summary>
        /// Starts listening on 127.0.0.1:_port; 0 takes any free port (see port).
        /// </summary>
        protected FrameServer(int _port)
        {
            _m_tlListener = new TcpListener(IPAddress.Loopback, _port);
            _m_tlListener.Start();
            Thread thread = new Thread(_acceptLoop);
            thread.IsBackground = true;
            thread.Start();
        }

        public string ip { get { return IPAddress.Loopback.ToString(); } }

        public int port { get { return ((IPEndPoint)_m_tlListener.LocalEndpoint).Port; } }

        /// <summary>
        /// Called on the connection's thread with the login frame's fields; returns whether the
        /// login is accepted and sets the answer's custom message. An accepted login may set
        /// _conn.session.
        /// </summary>
        protected abstract bool onLogin(Connection _conn, int _clientType, string _userName, string _password, string _customMsg, out string _customRetMsg);

        /// <summary>
        /// Called after the login answer has gone out, before the first message is read.
        /// </summary>
        protected virtual void onLoginAnswered(Connection _conn) { }

        /// <summary>
        /// One message from the client: main order, sub order and body in _buf (at the body).
        /// </summary>
        protected abstract void onMessage(Connection _conn, byte _mainOrder, byte _subOrder, ALProtocolBuf _buf);

        protected virtual void onClosed(Connection _conn) { }

        private void _acceptLoop()
        {
            while (!_m_bStopped)
            {
                TcpClient client;
                try
                {
                    client = _m_tlListener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                client.NoDelay = true;
                Connection conn = new Connection(client);
                lock (_m_lConnections)
                {
                    _m_lConnections.Add(conn);
                }
                Thread thread = new Thread(() => _serve(conn));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void _serve(Connection _conn)
        {
            try
            {
                byte[] login = _AALBasicClient.readFrame(_conn.stream);
                int clientType;
                string userName, password, customMsg;
                if (null == login || !_AALBasicClient.readLoginMes(login, out clientType, out userName, out password, out customMsg))
                {
                    return;
                }
                string customRetMsg;
                bool isSuc = onLogin(_conn, clientType, userName, password, customMsg, out customRetMsg);
                _conn.sendFrame(_AALBasicClient.makeLoginRetMes(isSuc, customRetMsg));
                if (!isSuc)
                {
                    return;
                }
                onLoginAnswered(_conn);
                while (!_m_bStopped)
                {
                    byte[] mes = _AALBasicClient.readFrame(_conn.stream);
                    if (null == mes || mes.Length < 2)
                    {
                        return;
                    }
                    ALProtocolBuf buf = new ALProtocolBuf(mes);
                    byte mainOrder = buf.get();
                    byte subOrder = buf.get();
                    onMessage(_conn, mainOrder, subOrder, buf);
                }
            }
            catch (Exception)
            {
                // A broken stream ends the connection.
            }
            finally
            {
                _conn.close();
                lock (_m_lConnections)
                {
                    _m_lConnections.Remove(_conn);
                }
                onClosed(_conn);
            }
        }

        /// <summary>
        /// Closes every open connection, as a server does when the network drops; the server keeps
        /// listening.
        /// </summary>
        public void dropConnections()
        {
            Connection[] conns;
            lock (_m_lConnections)
            {
                conns = _m_lConnections.ToArray();
            }
            foreach (Connection conn in conns)
            {
                conn.close();
            }
        }

        public void Dispose()
        {
            _m_bStopped = true;
            _m_tlListener.Stop();
            dropConnections();
        }
    }
}
