/*
 * Builds a display record for one custom battle room from a room list item. The constructor copies
 * the room fields, then resolves three things: the join grade config from the minimum grade, the
 * map icon through the dungeon and its map, and the custom battle info for the match type and
 * dungeon. CompareTo orders rooms by ID.
 */
using System;
using Common;


public class WCGCustomBattleRoomInfo : IComparable<WCGCustomBattleRoomInfo>
{
    public WCGCustomBattleRoomInfo(Common_CustomRoomListItem _room){
        _m_lRoomId = _room.getRoomId();
        _m_bIsNeedPassWord = _room.getIsNeedPassord();
        _m_iMinGrade = _room.getMinGrade();
        _m_eMatchType = (EWCGCustomMatchType)_room.getMatchType();
        _m_eRoomState = (EWCGCustomRoomState)_room.getRoomState();
        _m_lHostUId = _room.getHostUid();
        _m_sHostName = _room.getHostName();
        _m_iMaxFightNum = _room.getMaxFightNum();
        _m_iCurFightNum = _room.getCurFightNum();
        _m_iMaxOBNum = _room.getMaxObNum();
        _m_iCurOBNum = _room.getCurObNum();
        
        _m_bIsCanOB = _room.getIsCanOb();

        // Null when no grade config exists for the minimum grade; nothing is logged here.
        _m_grJoinGrade = WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(_m_iMinGrade);

        _m_lDungeonId = _room.getDungeonId();
        // The icon is set only when both the dungeon and its map resolve. Otherwise mapIcon stays
        // at its default.
        WCGDungeonRefObj dungeonRef = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(_m_lDungeonId);
        if(dungeonRef != null){
            WCGMapRefObj mapRef = WCGSingleton<WCGRefCoreMgr>.instance.mapMap.getRef(dungeonRef.mapId);
            if(mapRef != null){
                _m_texMapIcon = mapRef.tex_sandtable;
            }
        }

        // Looked up by match type and dungeon ID, so both fields must be assigned above first.
        _m_cbrCustomBattleInfo = WCGSingleton<WCGCustomBattleRoomMgr>.instance.getCustomBattleInfo(_m_eMatchType, _m_lDungeonId);
    }

    public long roomId { get { return _m_lRoomId; }}
    private long _m_lRoomId;
    
    public long hostUId{ get { return _m_lHostUId; } }
    private long _m_lHostUId;
    
    public string hostName { get { return _m_sHostName; } }
    private string _m_sHostName;

    public bool isNeedPassword { get { return _m_bIsNeedPassWord; } }
    private bool _m_bIsNeedPassWord;
    
    public int minGrade { get { return _m_iMinGrade; } }
    private int _m_iMinGrade;
    
    public EWCGCustomMatchType matchType { get {return _m_eMatchType; } }
    private EWCGCustomMatchType _m_eMatchType;

    public EWCGCustomRoomState roomState { get { return _m_eRoomState; } }
    private EWCGCustomRoomState _m_eRoomState;

    public WCGGradesRefObj joinGrade { get { return _m_grJoinGrade; } }
    private WCGGradesRefObj _m_grJoinGrade;

    public int maxFightNum { get { return _m_iMaxFightNum; } }
    private int _m_iMaxFightNum;

    public int curFightNum { get { return _m_iCurFightNum; } }
    private int _m_iCurFightNum;

    public int maxOBNum { get { return _m_iMaxOBNum; } }
    private int _m_iMaxOBNum;

    public int curOBNum { get { return _m_iCurOBNum; } }
    private int _m_iCurOBNum;

    private long _m_lDungeonId;

    public WCGGTextureIndex mapIcon { get { return _m_texMapIcon; }}
    private WCGGTextureIndex _m_texMapIcon;

    public CustomBattleInfo customBattle { get { return _m_cbrCustomBattleInfo; } }
    private CustomBattleInfo _m_cbrCustomBattleInfo;

    public bool isCanOB { get { return _m_bIsCanOB; } }
    private bool _m_bIsCanOB;


    /// <summary>
    /// Sorts ascending by room ID, so room 12 comes before room 40. other must not be null.
    /// </summary>
    public int CompareTo(WCGCustomBattleRoomInfo other)
    {
        return _m_lRoomId.CompareTo(other.roomId);
    }
}
