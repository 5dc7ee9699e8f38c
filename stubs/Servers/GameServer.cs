// Stand-in for the game's game (gate) server (not part of this project): the login that
// WCGGSClientListener makes with the uid and the check code that the login server handed on, the
// relogin with the relogin key after a lost connection, and the heartbeat. After each login it
// sends the basic info (the account's name, its resource version, which is none, and this
// machine's time zone) and a new relogin key; after a relogin it first tells how many messages it
// has received from the client since the uid's last normal login, so that the client sends the
// rest again, and confirms each message of that connection with the count. A heartbeat is
// answered with the client's time tag and the server's time. It keeps no game data but the client
// data and the battle quick messages that the client saves, so the requests of the login flow get
// the answers of a new player: no cards, friends, mails, lineups, PVE levels or tasks, the first
// growth stage, level 1, the player's uid and name, no bound mail address, and idle. A PVE level
// asked for is entered, and a PVE battle committed gets its result (no rewards, the grade
// unchanged) and, when won, its level passed. The battle records asked for are the account's:
// none. The battle quick messages asked for are the account's list (a new account's: none); a
// change sent is kept and answered with that list. Other messages are counted and not answered.
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using GarvaFen;
using OBLANOR.p001_BasicOp;
using OBLANOR.p009_LevelOp;
using OBLANOR.p011_ClientDataOp;
using OBLANOR.p013_ChatOp;
using ZALSALIO.p001_BasicOp;
using ZALSALIO.p001_NormalOp;
using ZALSALIO.p002_MatchOp;
using ZALSALIO.p003_NormalOp;
using ZALSALIO.p004_AtlasOp;
using ZALSALIO.p006_MailOp;
using ZALSALIO.p007_FriendOp;
using ZALSALIO.p009_LevelOp;
using ZALSALIO.p010_BattleOp;
using ZALSALIO.p011_ClientDataOp;
using ZALSALIO.p012_TaskOp;
using ZALSALIO.p013_ChatOp;
using ZALSALIO.p020_GrowthOp;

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
            public Dictionary<int, byte[]> clientData = new Dictionary<int, byte[]>();
            public List<long> quickMessageIds = new List<long>();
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
                Player player = _player(_uid);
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

            // After a relogin the count comes first: the client sends again what the server lacks
            // before the basic info sets its login flow going
            if (session.Value)
            {
                ZALSALIO_001_020_RetReconnectInfo reconnectInfo = new ZALSALIO_001_020_RetReconnectInfo();
                lock (_m_dPlayers)
                {
                    reconnectInfo.setReceivedMesCount(player.receivedMesCount);
                }
                _conn.send(reconnectInfo);
            }

            ZALSALIO_001_001_RetBasicInfo basicInfo = new ZALSALIO_001_001_RetBasicInfo();
            basicInfo.setCname(player.name);
            basicInfo.setTimezone((int)TimeZoneInfo.Local.BaseUtcOffset.TotalHours);
            _conn.send(basicInfo);

            ZALSALIO_001_003_RetReloginKey reloginKey = new ZALSALIO_001_003_RetReloginKey();
            reloginKey.setReloginKey(player.reloginKey);
            _conn.send(reloginKey);
        }

        protected override void onMessage(Connection _conn, byte _mainOrder, byte _subOrder, ALProtocolBuf _buf)
        {
            KeyValuePair<Player, bool> session = (KeyValuePair<Player, bool>)_conn.session;
            Player player = session.Key;
            ZALSALIO_001_021_ReceivedMsg received = new ZALSALIO_001_021_ReceivedMsg();
            lock (_m_dPlayers)
            {
                player.receivedMesCount++;
                received.setReceivedMesCount(player.receivedMesCount);
            }
            // On a relogin's connection, where the client sends its kept messages again, each
            // message is confirmed with the count, so that the client drops what has come
            if (session.Value)
            {
                _conn.send(received);
            }
            switch (_mainOrder * 1000 + _subOrder)
            {
                case 1002:
                    OBLANOR_001_002_HeartPack heartPack = new OBLANOR_001_002_HeartPack();
                    heartPack.readPackage(_buf);
                    ZALSALIO_001_002_HeartPack heartRet = new ZALSALIO_001_002_HeartPack();
                    heartRet.setClientTimeTag(heartPack.getClientTimeTag());
                    heartRet.setServerTimeTag(ALCommon.getNowTimeMill());
                    _conn.send(heartRet);
                    break;
                case 2004:
                    ZALSALIO_002_004_RetBattleState battleState = new ZALSALIO_002_004_RetBattleState();
                    battleState.setBattleState((int)EWCGUserState.IDLE);
                    _conn.send(battleState);
                    break;
                case 3001:
                    // The account's battle records: none kept
                    _conn.send(new ZALSALIO_003_001_RetNormalBattleRecords());
                    break;
                case 3003:
                    ZALSALIO_003_003_RetPlayerInfo playerInfo = new ZALSALIO_003_003_RetPlayerInfo();
                    playerInfo.setUid(player.uid);
                    playerInfo.setPlayerName(player.name);
                    // A new player: each profile param (0 to 14, the head among them) at its start value,
                    // the level at the exp table's first
                    for (int i = 0; i <= (int)EWCGPlayerParam.WEEK_GUILD_EXP; ++i)
                    {
                        Common.ZALSALIO_PlayerParam param = new Common.ZALSALIO_PlayerParam();
                        param.setParamIndex(i);
                        param.setValue(i == (int)EWCGPlayerParam.LEVEL ? 1 : 0);
                        playerInfo.addPlayerParams(param);
                    }
                    _conn.send(playerInfo);
                    // The rest of the player's info in the login flow: the tasks, the active box and the growth
                    _conn.send(_newTaskList());
                    _conn.send(_newTaskActiveBoxInfo());
                    // A new player's growth: the first stage, its reward not taken, no step counted
                    _conn.send(new ZALSALIO_020_001_RetGrowthInfo());
                    break;
                case 3006:
                    _conn.send(new ZALSALIO_003_006_RetQueryLineups());
                    break;
                case 3015:
                    _conn.send(new ZALSALIO_003_015_RetQueryBindingInfo());
                    break;
                case 4001:
                    _conn.send(new ZALSALIO_004_001_RetCardList());
                    break;
                case 6001:
                    _conn.send(new ZALSALIO_006_001_RetMailList());
                    break;
                case 7001:
                    _conn.send(new ZALSALIO_007_001_RetFriendList());
                    break;
                case 7002:
                    _conn.send(new ZALSALIO_007_002_RetFriendAppList());
                    break;
                case 7004:
                    _conn.send(new ZALSALIO_007_004_RetReCommandList());
                    break;
                case 9001:
                    _conn.send(new ZALSALIO_009_001_RetPVELevelList());
                    break;
                case 9002:
                    OBLANOR_009_002_ReqEnterPVELevel enterLevel = new OBLANOR_009_002_ReqEnterPVELevel();
                    enterLevel.readPackage(_buf);
                    ZALSALIO_009_002_RetEnterPVELevel enterLevelRet = new ZALSALIO_009_002_RetEnterPVELevel();
                    enterLevelRet.setLevelId(enterLevel.getLevelId());
                    _conn.send(enterLevelRet);
                    break;
                case 9003:
                    // The committed PVE battle is taken and its result sent: no rewards, the grade unchanged;
                    // a won level is passed
                    OBLANOR_009_003_ReqCommitPVEBattle commit = new OBLANOR_009_003_ReqCommitPVEBattle();
                    commit.readPackage(_buf);
                    _conn.send(new ZALSALIO_009_003_RetCommitPVEBattle());
                    _conn.send(new ZALSALIO_010_036_OnBattleResult());
                    if (commit.getRes() == (int)EWCGTeamState.WIN)
                    {
                        ZALSALIO_009_010_OnUpdatePVELevel passed = new ZALSALIO_009_010_OnUpdatePVELevel();
                        passed.setLevelId(commit.getLevelId());
                        _conn.send(passed);
                    }
                    break;
                case 12001:
                    _conn.send(_newTaskList());
                    break;
                case 12003:
                    _conn.send(_newTaskActiveBoxInfo());
                    break;
                case 11001:
                    OBLANOR_011_001_ReqQueryClientData query = new OBLANOR_011_001_ReqQueryClientData();
                    query.readPackage(_buf);
                    ZALSALIO_011_001_RetQueryClientData queryRet = new ZALSALIO_011_001_RetQueryClientData();
                    queryRet.setIndex(query.getIndex());
                    byte[] data;
                    lock (_m_dPlayers)
                    {
                        player.clientData.TryGetValue(query.getIndex(), out data);
                    }
                    queryRet.setData(data ?? new byte[0]);
                    _conn.send(queryRet);
                    break;
                case 11002:
                    OBLANOR_011_002_ReqSaveClientData save = new OBLANOR_011_002_ReqSaveClientData();
                    save.readPackage(_buf);
                    lock (_m_dPlayers)
                    {
                        player.clientData[save.getIndex()] = save.getData();
                    }
                    _conn.send(new ZALSALIO_011_002_RetQueryClientData());
                    break;
                case 13020:
                    ZALSALIO_013_020_RetBattleQuickMessageInfo quickInfo = new ZALSALIO_013_020_RetBattleQuickMessageInfo();
                    lock (_m_dPlayers)
                    {
                        quickInfo.setIdList(player.quickMessageIds);
                    }
                    _conn.send(quickInfo);
                    break;
                case 13021:
                    OBLANOR_013_021_ReqChangeBattleQuickMessageInfo change = new OBLANOR_013_021_ReqChangeBattleQuickMessageInfo();
                    change.readPackage(_buf);
                    lock (_m_dPlayers)
                    {
                        player.quickMessageIds = change.getIdList();
                    }
                    ZALSALIO_013_021_RetChangeBattleQuickMessageInfo changeRet = new ZALSALIO_013_021_RetChangeBattleQuickMessageInfo();
                    changeRet.setIdList(change.getIdList());
                    _conn.send(changeRet);
                    break;
            }
        }

        /// <summary>
        /// Keeps _data as the client data _index of _uid, as the client's save (11_002) keeps it.
        /// </summary>
        public void saveClientData(long _uid, int _index, byte[] _data)
        {
            lock (_m_dPlayers)
            {
                _player(_uid).clientData[_index] = _data;
            }
        }

        /// <summary>
        /// The player _uid, a new one when the uid is not known yet; called under the players' lock.
        /// </summary>
        private Player _player(long _uid)
        {
            Player player;
            if (!_m_dPlayers.TryGetValue(_uid, out player))
            {
                player = new Player();
                player.uid = _uid;
                _m_dPlayers.Add(_uid, player);
            }
            return player;
        }

        /// <summary>
        /// A new player's daily tasks: none, refreshed at the next local midnight.
        /// </summary>
        private static ZALSALIO_012_001_RetTaskList _newTaskList()
        {
            ZALSALIO_012_001_RetTaskList taskList = new ZALSALIO_012_001_RetTaskList();
            taskList.setReaminSec((long)(DateTime.Today.AddDays(1) - DateTime.Now).TotalSeconds);
            return taskList;
        }

        /// <summary>
        /// A new player's active boxes: none taken, the week ending at the next Monday's midnight.
        /// </summary>
        private static ZALSALIO_012_003_RetTaskActiveBoxInfo _newTaskActiveBoxInfo()
        {
            ZALSALIO_012_003_RetTaskActiveBoxInfo boxInfo = new ZALSALIO_012_003_RetTaskActiveBoxInfo();
            DateTime weekEnd = DateTime.Today.AddDays(7 - ((int)DateTime.Today.DayOfWeek + 6) % 7);
            boxInfo.setReaminWeekSec((long)(weekEnd - DateTime.Now).TotalSeconds);
            return boxInfo;
        }
    }
}
