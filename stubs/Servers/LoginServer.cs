// Stand-in for the game's login server (not part of this project): the account login that
// WCGLSClientListener makes. It keeps its accounts in memory: a new user name is registered with
// the password it comes with and gets the next uid; a known one must bring the same password. The
// answer carries a login token, which a token login (client type 2) may bring back in place of the
// password. Entering the game hands a check code for the uid to the game server and tells the
// client where that server is. There is no queue and no SN code check.
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using WCGLS2GC.p001_BasicOp;

namespace Servers
{
    public class LoginServer : FrameServer
    {
        /// <summary>
        /// The client types of the login frame, as WCGPStageLogin sends them.
        /// </summary>
        public const int ACCOUNT_LOGIN = 1;
        public const int TOKEN_LOGIN = 2;

        private class Account
        {
            public string userName;
            public string password;
            public long uid;
            public string token;
        }

        private GameServer _m_gsGameServer;
        private Dictionary<string, Account> _m_dAccounts = new Dictionary<string, Account>();
        private long _m_lLastUid = 10000;

        public LoginServer(int _port, GameServer _gameServer)
            : base(_port)
        {
            _m_gsGameServer = _gameServer;
        }

        protected override bool onLogin(Connection _conn, int _clientType, string _userName, string _password, string _customMsg, out string _customRetMsg)
        {
            _customRetMsg = string.Empty;
            if (string.IsNullOrEmpty(_userName) || string.IsNullOrEmpty(_password))
            {
                return false;
            }
            Account account;
            lock (_m_dAccounts)
            {
                _m_dAccounts.TryGetValue(_userName, out account);
                if (_clientType == ACCOUNT_LOGIN)
                {
                    if (0 == register(_userName, _password))
                    {
                        return false;
                    }
                    account = _m_dAccounts[_userName];
                    account.token = Guid.NewGuid().ToString("N");
                }
                else if (_clientType != TOKEN_LOGIN || null == account || account.token != _password)
                {
                    return false;
                }
            }
            _conn.session = account;
            _customRetMsg = account.token;
            return true;
        }

        /// <summary>
        /// The uid of the account _userName, registered with _password and the next uid when the
        /// name is new; 0 when a known name comes with another password.
        /// </summary>
        public long register(string _userName, string _password)
        {
            lock (_m_dAccounts)
            {
                Account account;
                if (!_m_dAccounts.TryGetValue(_userName, out account))
                {
                    account = new Account();
                    account.userName = _userName;
                    account.password = _password;
                    account.uid = ++_m_lLastUid;
                    _m_dAccounts.Add(_userName, account);
                }
                return account.password == _password ? account.uid : 0;
            }
        }

        protected override void onMessage(Connection _conn, byte _mainOrder, byte _subOrder, ALProtocolBuf _buf)
        {
            Account account = (Account)_conn.session;
            if (_mainOrder != 1)
            {
                return;
            }
            if (_subOrder == 1)
            {
                // WCGGC2LS_001_001_ReqBasicInfo
                WCGLS2GC_001_001_RetBasicInfo ret = new WCGLS2GC_001_001_RetBasicInfo();
                ret.setUid(account.uid);
                _conn.send(ret);
            }
            else if (_subOrder == 2)
            {
                // WCGGC2LS_001_002_EnterGame
                WCGLS2GC_001_002_EnterGameRes ret = new WCGLS2GC_001_002_EnterGameRes();
                ret.setRes(true);
                ret.setCheckCode(_m_gsGameServer.addCheckCode(account.uid, account.userName));
                ret.setGateServerIp(_m_gsGameServer.ip);
                ret.setGateServerPort(_m_gsGameServer.port);
                _conn.send(ret);
            }
        }
    }
}
