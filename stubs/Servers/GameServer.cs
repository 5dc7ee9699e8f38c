// Stand-in for the game's game (gate) server (not part of this project): the login that
// WCGGSClientListener makes with the uid and the check code that the login server handed on, the
// relogin with the relogin key after a lost connection, and the heartbeat. After each login it
// sends the basic info (the account's name, its resource version, which is none, and this
// machine's time zone) and a new relogin key; after a relogin it also tells how many messages it
// has received from the client since the uid's last normal login, so that the client sends the
// rest again. A heartbeat is answered with the client's time tag and the server's time. Other
// messages are counted and not answered.
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using GarvaFen;
using OBLANOR.p001_BasicOp;
using ZALSALIO.p001_BasicOp;
using ZALSALIO.p001_NormalOp;

namespace Servers
{
    public class GameServer : FrameServer
    {
        private class Player
        {
            public long uid;
            public string name;
            public string checkCode;
            public string reloginKey;
            public int receivedMesCount;
        }

        private Dictionary<long, Player> _m_dPlayers = new Dictionary<long, Player>();

        public GameServer(int _port)
            : base(_port)
        {
        }

        /// <summary>
        /// The login server's hand-off: a new check code with which _uid may log in once.
        /// </summary>
        public string addCheckCode(long _uid, string _name)
        {
            lock (_m_dPlayers)
            {
                Player player;
                if (!_m_dPlayers.TryGetValue(_uid, out player))
                {
                    player = new Player();
                    player.uid = _uid;
                    _m_dPlayers.Add(_uid, player);
                }
                player.name = _name;
                player.checkCode = Guid.NewGuid().ToString("N");
                return player.checkCode;
            }
        }

        protected override bool onLogin(Connection _conn, int _clientType, string _userName, string _password, string _customMsg, out string _customRetMsg)
        {
            _customRetMsg = string.Empty;
            long uid;
            if (!long.TryParse(_userName, out uid) || string.IsNullOrEmpty(_password))
            {
                return false;
            }
            lock (_m_dPlayers)
            {
                Player player;
                if (!_m_dPlayers.TryGetValue(uid, out player))
                {
                    return false;
                }
                if (_clientType == (int)EClientGSLoginType.NORMAL && player.checkCode == _password)
                {
                    player.checkCode = null;
                    player.receivedMesCount = 0;
                    _conn.session = new KeyValuePair<Player, bool>(player, false);
                }
                else if (_clientType == (int)EClientGSLoginType.WITH_RELOGIN_KEY && player.reloginKey == _password)
                {
                    _conn.session = new KeyValuePair<Player, bool>(player, true);
                }
                else
                {
                    return false;
                }
                player.reloginKey = Guid.NewGuid().ToString("N");
            }
            return true;
        }

        protected override void onLoginAnswered(Connection _conn)
        {
            KeyValuePair<Player, bool> session = (KeyValuePair<Player, bool>)_conn.session;
            Player player = session.Key;

            ZALSALIO_001_001_RetBasicInfo basicInfo = new ZALSALIO_001_001_RetBasicInfo();
            basicInfo.setCname(player.name);
            basicInfo.setTimezone((int)TimeZoneInfo.Local.BaseUtcOffset.TotalHours);
            _conn.send(basicInfo);

            ZALSALIO_001_003_RetReloginKey reloginKey = new ZALSALIO_001_003_RetReloginKey();
            reloginKey.setReloginKey(player.reloginKey);
            _conn.send(reloginKey);

            if (session.Value)
            {
                ZALSALIO_001_020_RetReconnectInfo reconnectInfo = new ZALSALIO_001_020_RetReconnectInfo();
                lock (_m_dPlayers)
                {
                    reconnectInfo.setReceivedMesCount(player.receivedMesCount);
                }
                _conn.send(reconnectInfo);
            }
        }

        protected override void onMessage(Connection _conn, byte _mainOrder, byte _subOrder, ALProtocolBuf _buf)
        {
            Player player = ((KeyValuePair<Player, bool>)_conn.session).Key;
            lock (_m_dPlayers)
            {
                player.receivedMesCount++;
            }
            if (_mainOrder == 1 && _subOrder == 2)
            {
                OBLANOR_001_002_HeartPack heartPack = new OBLANOR_001_002_HeartPack();
                heartPack.readPackage(_buf);
                ZALSALIO_001_002_HeartPack ret = new ZALSALIO_001_002_HeartPack();
                ret.setClientTimeTag(heartPack.getClientTimeTag());
                ret.setServerTimeTag(ALCommon.getNowTimeMill());
                _conn.send(ret);
            }
        }
    }
}
