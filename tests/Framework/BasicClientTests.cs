/*
 * Runs _AALBasicClient against a one-connection loopback server that speaks the client's own
 * framing, and checks which callbacks fire, and in what order, for a good login, a refused login,
 * no server and a logout. A last test covers a frame cut short. Callbacks reach TestClient only
 * inside ALMonoTaskMgr.dealFrame, so every wait runs passes on a fake clock until the log grows or
 * real time runs out. The server runs on a pool thread, and awaiting its task brings any assertion
 * that failed there into the test.
 */
using System.Net;
using System.Net.Sockets;
using GarvaFen;
using Xunit;

namespace Tests.Framework
{
    // The client hands its results to the task manager, so these tests share its collection.
    [Collection("ALMonoTaskMgr")]
    public class BasicClientTests
    {
        /// <summary>
        /// Records each callback in log, in the order the task manager delivers them, and keeps the
        /// payload of each received message in mesList.
        /// </summary>
        private class TestClient : _AALBasicClient
        {
            public List<string> log = new List<string>();
            public List<byte[]> mesList = new List<byte[]>();

            /// <summary>
            /// Client type 3, user "user" and custom text "custom" are the values the server in
            /// _serve checks.
            /// </summary>
            public TestClient(int _port, string _password)
                : base("127.0.0.1", _port, 3, "user", _password, "custom") { }

            public override void receiveMes(byte[] _mes) { mesList.Add(_mes); log.Add("mes"); }
            public override void InitFail() { log.Add("InitFail"); }
            public override void ConnectFail() { log.Add("ConnectFail"); }
            public override void LoginFail() { log.Add("LoginFail"); }
            public override void LoginSuc(string _customRetMsg) { log.Add("LoginSuc:" + _customRetMsg); }
            public override void Disconnect(DisconnectReason _reason) { log.Add("Disconnect:" + _reason); }
            protected override bool _onInitConnection() { return true; }
        }

        /// <summary>
        /// Fake clock for dealFrame, raised by 0.01 per pass.
        /// </summary>
        private static float _g_fTime = 5000f;

        // Runs frames of the task manager until the client has logged _count results
        private static void _waitLog(TestClient _client, int _count, double _seconds = 10)
        {
            // Stops at _count entries or after _seconds of real time, whichever comes first. A
            // missing callback leaves the log short, so the next assertion fails instead of the
            // test hanging.
            DateTime end = DateTime.Now.AddSeconds(_seconds);
            while (_client.log.Count < _count && DateTime.Now < end)
            {
                _g_fTime += 0.01f;
                ALMonoTaskMgr.instance.dealFrame(_g_fTime);
                Thread.Sleep(5);
            }
        }

        // A one-connection server in the client's own wire format: checks the login, answers it
        // with the password as its verdict ("ok" passes), then runs _afterLogin on the stream.
        private static Task _serve(TcpListener _listener, Action<NetworkStream> _afterLogin)
        {
            return Task.Run(() =>
            {
                // The using closes the connection once _afterLogin returns, or right after a
                // refusal; the client sees this as the server closing.
                using (TcpClient conn = _listener.AcceptTcpClient())
                {
                    NetworkStream stream = conn.GetStream();
                    byte[] login = _AALBasicClient.readFrame(stream);
                    // A failure here is thrown on the server task and reaches the test only when
                    // it awaits that task.
                    Assert.True(_AALBasicClient.readLoginMes(login, out int clientType, out string user, out string password, out string custom));
                    Assert.Equal(3, clientType);
                    Assert.Equal("user", user);
                    Assert.Equal("custom", custom);
                    bool ok = password == "ok";
                    _AALBasicClient.writeFrame(stream, _AALBasicClient.makeLoginRetMes(ok, ok ? "token-1" : ""));
                    if (ok)
                        _afterLogin(stream);
                }
            });
        }

        private static TcpListener _listen()
        {
            // Port 0 lets the system pick a free port, which each test reads back from
            // LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            return listener;
        }

        [Fact]
        public async Task LogsInThenSendsAndReceivesFramedMessagesOnTheMainLoop()
        {
            TcpListener listener = _listen();
            byte[] received = null;
            ManualResetEventSlim sentBack = new ManualResetEventSlim();
            Task server = _serve(listener, stream =>
            {
                _AALBasicClient.writeFrame(stream, new byte[] { 1, 2, 7 });
                _AALBasicClient.writeFrame(stream, new byte[] { 1, 3 });
                received = _AALBasicClient.readFrame(stream);
                sentBack.Set();
                // Then the server closes the connection
            });
            TestClient client = new TestClient(((IPEndPoint)listener.LocalEndpoint).Port, "ok");
            client.login();
            // Nothing is handed to the client outside the task manager's pass
            Thread.Sleep(100);
            Assert.Empty(client.log);

            _waitLog(client, 3);
            // The login result comes first, then the two frames the server wrote, in the order it
            // wrote them.
            Assert.Equal(new[] { "LoginSuc:token-1", "mes", "mes" }, client.log);
            Assert.Equal(new byte[] { 1, 2, 7 }, client.mesList[0]);
            Assert.Equal(new byte[] { 1, 3 }, client.mesList[1]);
            Assert.Equal(ClientStat.LOGIN, client.stat);

            OBLANOR.p001_BasicOp.OBLANOR_001_005_ReqUserState mes = new OBLANOR.p001_BasicOp.OBLANOR_001_005_ReqUserState();
            // The server's readFrame must get exactly makeFullPackage() of the message, sent as
            // one frame.
            client.sendMes(mes);
            Assert.True(sentBack.Wait(5000));
            Assert.Equal(mes.makeFullPackage(), received);

            // After reading, the server returns from _afterLogin and its using closes the
            // connection, which the client logs as the fourth entry.
            _waitLog(client, 4);
            Assert.Equal("Disconnect:DISCONNECTED", client.log[3]);
            Assert.True(client.isExit);
            await server;
            listener.Stop();
        }

        [Fact]
        public async Task RefusedLoginCallsLoginFailOnly()
        {
            TcpListener listener = _listen();
            // The wrong password makes the server refuse the login with an empty token and close
            // without running _afterLogin.
            Task server = _serve(listener, stream => { });
            TestClient client = new TestClient(((IPEndPoint)listener.LocalEndpoint).Port, "wrong");
            client.login();
            _waitLog(client, 1);
            await server;
            // Nothing follows the refusal
            _waitLog(client, 2, 0.5);
            // The half-second wait for a second entry runs out, so the closed connection brings no
            // Disconnect after LoginFail.
            Assert.Equal(new[] { "LoginFail" }, client.log);
            listener.Stop();
        }

        [Fact]
        public void NoServerCallsConnectFail()
        {
            TcpListener listener = _listen();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Stopping the listener after reading its port leaves nothing listening there, so the
            // connect attempt fails.
            listener.Stop();
            TestClient client = new TestClient(port, "ok");
            client.login();
            _waitLog(client, 1);
            Assert.Equal(new[] { "ConnectFail" }, client.log);
        }

        [Fact]
        public async Task LogoutEndsTheConnectionWithoutCallback()
        {
            TcpListener listener = _listen();
            ManualResetEventSlim closed = new ManualResetEventSlim();
            Task server = _serve(listener, stream =>
            {
                // The server sees the end of the stream once the client logs out
                Assert.Null(_AALBasicClient.readFrame(stream));
                closed.Set();
            });
            TestClient client = new TestClient(((IPEndPoint)listener.LocalEndpoint).Port, "ok");
            client.login();
            _waitLog(client, 1);
            Assert.Equal("LoginSuc:token-1", client.log[0]);
            client.logout();
            Assert.True(closed.Wait(5000));
            // Ten more passes give a Disconnect callback time to arrive; the single LoginSuc entry
            // shows a logout reports nothing.
            for (int i = 0; i < 10; i++)
            {
                _g_fTime += 0.01f;
                ALMonoTaskMgr.instance.dealFrame(_g_fTime);
                Thread.Sleep(5);
            }
            Assert.Single(client.log);
            await server;
            listener.Stop();
        }

        [Fact]
        public void ReadFrameFailsOnAStreamCutInsideAFrame()
        {
            MemoryStream whole = new MemoryStream();
            _AALBasicClient.writeFrame(whole, new byte[] { 9, 8, 7 });
            byte[] bytes = whole.ToArray();
            // A frame is a 4-byte big-endian length, here 3, followed by the payload bytes.
            Assert.Equal(new byte[] { 0, 0, 0, 3, 9, 8, 7 }, bytes);
            // Five bytes hold the header and one of the three payload bytes, so the read throws.
            // An empty stream, which ends before any header, gives null instead.
            Assert.Throws<IOException>(() => _AALBasicClient.readFrame(new MemoryStream(bytes, 0, 5)));
            Assert.Null(_AALBasicClient.readFrame(new MemoryStream(new byte[0])));
        }
    }
}
