/*
 * Keeps battle actors in a grid of square cells so that range queries scan only nearby cells
 * rather than every actor. init sizes the grid from the map and must run before any query, because
 * the constructor leaves the grid null. Queries collect whole cells, so results can include actors
 * beyond the exact distance. Large or negative distances fall back to the battle manager's full
 * actor list. toProtocol and fromProtocol carry cell membership to and from protocol records as
 * actor ids.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using ZALSALIO.p010_BattleOp;

public class WCGBattleAreaMgr {
    private WCGBattleMgr _m_bmBattleMgr;
    // 区域大小
    private int _m_iAreaSize;
    /// <summary>
    /// Five cell widths. A query at or above this distance skips the grid, so a cell size of 10
    /// gives 50.
    /// </summary>
    private int _m_iAreaBigJudgeSize;
    // 地图的宽度
    private int _m_iMapWidth;
    // 地图的长度
    private int _m_iMapLength;
    /// <summary>
    /// Indexed as [x cell, z cell]. init adds one extra cell per axis: with width 105 and size 10
    /// there are 11 columns, and coordinate 104 lands in column 10.
    /// </summary>
    private WCGBattleAreaInfo[,] _m_arrAreaArr;
    // 临时数据
    private List<WCGActorLogic> _m_lTempActorList = new List<WCGActorLogic>();
    /// <summary>
    /// This is the list getStaticActorLogics returns, so each call overwrites the previous result.
    /// </summary>
    private List<WCGActorLogic> _m_lTempJudgeActorList = new List<WCGActorLogic>();
    private List<WCGActorLogic> _m_lTempGetActorList = new List<WCGActorLogic>();
    public WCGBattleAreaMgr(WCGBattleMgr _battleMgr, int _areaSize) {
        _m_bmBattleMgr = _battleMgr;
        _m_iAreaSize = _areaSize;
        _m_iAreaBigJudgeSize = _m_iAreaSize * 5;
        _m_iMapWidth = 0;
        _m_iMapLength = 0;
        _m_arrAreaArr = null;
    }

    /// <summary>
    /// Width 100, length 50 and size 10 give an 11 by 6 grid of empty cells. Calling init again
    /// replaces the grid and drops all cell contents.
    /// </summary>
    public void init(int _mapWidth, int _mapLength) {
        _m_iMapWidth = _mapWidth;
        _m_iMapLength = _mapLength;
        int iMaxX = _m_iMapWidth / _m_iAreaSize + 1;
        int iMaxZ = _m_iMapLength / _m_iAreaSize + 1;
        _m_arrAreaArr = new WCGBattleAreaInfo[iMaxX, iMaxZ];
        for (int i = 0; i < iMaxX; i++) {
            for (int j = 0; j < iMaxZ; j++) {
                _m_arrAreaArr[i, j] = new WCGBattleAreaInfo(i, j);
            }
        }
    }

    /// <summary>
    /// Takes cell indices, not map coordinates, and indexes the grid directly, so both indices must
    /// lie within the grid built by init.
    /// </summary>
    public WCGBattleAreaInfo getAreaInfo(int _x, int _z) {
        return _m_arrAreaArr[_x, _z];
    }

    /// <summary>
    /// Integer division truncates toward zero: with size 10, 25 gives 2 and -5 gives 0.
    /// </summary>
    public int calAreaPos(int _value) {
        return _value / _m_iAreaSize;
    }

    public List<WCGActorLogic> getActorList(DLMapPos pos, int _distance) {
        return getActorList(pos.x, pos.z, _distance);
    }

    /// <summary>
    /// Returns the shared scratch list, which the next call of this overload refills.
    /// </summary>
    public List<WCGActorLogic> getActorList(int _x, int _z, int _distance) {
        getActorList(_x, _z, _distance, _m_lTempActorList);
        return _m_lTempActorList;
    }

    public void getActorList(DLMapPos pos, int _distance, List<WCGActorLogic> _recList) {
        getActorList(pos.x, pos.z, _distance, _recList);
    }

    /// <summary>
    /// Covers a square reaching distance on each side of (x, z), clamped to the map and then
    /// converted to cells. With size 10, width 100, length 50 and a query at x 25, z 48, distance
    /// 10, x spans 15 to 35 (cells 1 to 3). z spans 38 to 58, clamped to 49 (cells 3 to 4), so six
    /// cells are read.
    /// </summary>
    public void getActorList(int _x, int _z, int _distance, List<WCGActorLogic> _recList) {
        // Negative distances also take this path, and the battle manager fills the list with every
        // actor.
        if (_distance >= _m_iAreaBigJudgeSize || _distance < 0) {
            _m_bmBattleMgr.GetActorList(_recList);
            return;
        }
        if (_recList == null) {
            return;
        }
        // Cells append with AddRange, so the list is cleared once here before gathering.
        _recList.Clear();
        // 横向的距离
        int iDistanceX = _distance;
        // 计算起始区间位置, 横坐标
        int iAStartX = _x - iDistanceX;
        if (iAStartX < 0) {
            iAStartX = 0;
        }
        iAStartX /= _m_iAreaSize;
        int iAEndX = _x + iDistanceX;
        if (iAEndX >= _m_iMapWidth) {
            iAEndX = _m_iMapWidth - 1;
        }
        iAEndX /= _m_iAreaSize;
        // 计算起始区间位置, 纵坐标
        int iAStartZ = _z - iDistanceX < 0 ? 0 : _z - iDistanceX;
        if (iAStartZ < 0) {
            iAStartZ = 0;
        }
        iAStartZ /= _m_iAreaSize;
        int iAEndZ = _z + iDistanceX;
        if (iAEndZ >= _m_iMapLength) {
            iAEndZ = _m_iMapLength - 1;
        }
        iAEndZ /= _m_iAreaSize;


        for (int i = iAStartX; i <= iAEndX; i++) {
            for (int j = iAStartZ; j <= iAEndZ; j++) {
                _m_arrAreaArr[i, j].getActorList(_recList);
            }
        }
    }

    /// <summary>
    /// The self relationship returns just the actor and ignores position and distance. Both paths
    /// return the same reused list.
    /// </summary>
    public List<WCGActorLogic> getStaticActorLogics(WCGActorLogic _actor, DLMapPos _centerPos, int _distance, int _relationShip) {
        if (_relationShip == WCGResCommon.WCG_C_RELATION_SELF) {
            _m_lTempJudgeActorList.Clear();
            _m_lTempJudgeActorList.Add(_actor);
            return _m_lTempJudgeActorList;
        }
        getActorList(_actor, _centerPos, _distance, _relationShip, _m_lTempJudgeActorList);
        return _m_lTempJudgeActorList;
    }

    /// <summary>
    /// The unfiltered cell query goes into a separate scratch list. The receiving list is cleared
    /// first and then gets only the actors that pass IsRelationship.
    /// </summary>
    private void getActorList(WCGActorLogic _actor, DLMapPos _centerPos, int _distance, int _relationShip, List<WCGActorLogic> _recList) {
        if (_recList == null) {
            return;
        }
        _recList.Clear();
        getActorList(_centerPos, _distance, _m_lTempGetActorList);
        WCGActorLogic pActor = null;
        for (int i = 0; i < _m_lTempGetActorList.Count; i++) {
            pActor = _m_lTempGetActorList[i];
            if (WCGBattleCommon.IsRelationship(_actor, pActor, _relationShip)) {
                _recList.Add(pActor);
            }
        }
    }

    /// <summary>
    /// The list comes from popNewActorList rather than this class's scratch fields, so later
    /// queries here leave it intact.
    /// </summary>
    public List<WCGActorLogic> popActorList(DLMapPos pos, int _distance) {
        List<WCGActorLogic> pList = _m_bmBattleMgr.popNewActorList();
        getActorList(pos, _distance, pList);
        return pList;
    }

    /// <summary>
    /// Walks cells in x-major order. Empty cells return null and are left out.
    /// </summary>
    public void toProtocol(List<ZALSALIO_010_002_Iner_MapField> _recList) {
        if (_recList == null) {
            return;
        }
        _recList.Clear();
        int iMaxX = _m_iMapWidth / _m_iAreaSize + 1;
        int iMaxZ = _m_iMapLength / _m_iAreaSize + 1;
        for (int i = 0; i < iMaxX; i++) {
            for (int j = 0; j < iMaxZ; j++) {
                ZALSALIO_010_002_Iner_MapField pAreaInfo = _m_arrAreaArr[i, j].toProtocol();
                if (pAreaInfo == null) {
                    continue;
                }
                _recList.Add(pAreaInfo);
            }
        }
    }

    /// <summary>
    /// Every cell is emptied first, so cells absent from the list end up empty.
    /// </summary>
    public void fromProtocol(List<ZALSALIO_010_002_Iner_MapField> _list) {
        if (_list == null) {
            return;
        }
        int iMaxX = _m_iMapWidth / _m_iAreaSize + 1;
        int iMaxZ = _m_iMapLength / _m_iAreaSize + 1;
        for (int i = 0; i < iMaxX; i++) {
            for (int j = 0; j < iMaxZ; j++) {
                _m_arrAreaArr[i, j].clearActor();
            }
        }
        WCGBattleAreaInfo pAreaInfo = null;
        for (int i = 0; i < _list.Count; i++) {
            pAreaInfo = getAreaInfo(_list[i].getX(), _list[i].getZ());
            if (pAreaInfo == null) {
                continue;
            }
            pAreaInfo.fromProtocol(_m_bmBattleMgr, _list[i]);
        }
    }

    // 战场区域信息
    public class WCGBattleAreaInfo {
        // 区域的横坐标
        private int _m_iAreaX;
        // 区域的纵坐标
        private int _m_iAreaZ;
        // 区域中有的演员列表
        private List<WCGActorLogic> _m_lAreaActorList;

        public WCGBattleAreaInfo(int _x, int _z) {
            _m_iAreaX = _x;
            _m_iAreaZ = _z;
            _m_lAreaActorList = new List<WCGActorLogic>();
        }

        /// <summary>
        /// Get属性:区域的横坐标
        /// </summary>
        public int areaX {
            get { return _m_iAreaX; }
        }

        /// <summary>
        /// Get属性:区域的纵坐标
        /// </summary>
        public int areaZ {
            get { return _m_iAreaZ; }
        }

        public void addActor(WCGActorLogic _actor) {
            _m_lAreaActorList.Add(_actor);
        }

        public void rmvActor(WCGActorLogic _actor) {
            _m_lAreaActorList.Remove(_actor);
        }

        /// <summary>
        /// Appends without clearing, which lets the range query gather several cells into one list.
        /// </summary>
        public void getActorList(List<WCGActorLogic> _recList) {
            if (_recList == null) {
                return;
            }
            _recList.AddRange(_m_lAreaActorList);
        }

        public void clearActor() {
            _m_lAreaActorList.Clear();
        }

        public ZALSALIO_010_002_Iner_MapField toProtocol() {
            // 没有演员, 不允许添加到Protocol中
            if (_m_lAreaActorList == null || _m_lAreaActorList.Count <= 0) {
                return null;
            }
            ZALSALIO_010_002_Iner_MapField pProtocol = new ZALSALIO_010_002_Iner_MapField();
            pProtocol.setX(_m_iAreaX);
            pProtocol.setZ(_m_iAreaZ);
            for (int i = 0; i < _m_lAreaActorList.Count; i++) {
                pProtocol.getActorIdList().Add((int)_m_lAreaActorList[i].Sid);
            }
            return pProtocol;
        }

        /// <summary>
        /// Ids the battle manager cannot resolve are logged and skipped. Each resolved actor is
        /// told about this cell through its position machine.
        /// </summary>
        public void fromProtocol(WCGBattleMgr _battleMgr, ZALSALIO_010_002_Iner_MapField _data) {
            if (_data == null) {
                return;
            }
            WCGActorLogic pActor = null;
            _m_lAreaActorList.Clear();
            for (int i = 0; i < _data.getActorIdList().Count; i++) {
                pActor = _battleMgr.GetActor(_data.getActorIdList()[i]);
                if (pActor == null) {
                    Debug.LogError("Get Actor: " + _data.getActorIdList()[i] + " faile!!!");
                    continue;
                }
                pActor.PosMechine.initProtocolArea(this);
                _m_lAreaActorList.Add(pActor);
            }
        }
    }
}
