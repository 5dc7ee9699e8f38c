/*
 * A command that puts a remark of a given type on the mini map at an x/z position. Do does not use
 * the battle manager; it calls the stage battle singleton to show the remark, so that instance has
 * to exist when the command runs. All four fields, the remark type included, travel as 4-byte ints
 * for 16 bytes in total.
 */
using UnityEngine;


public class MiniMapRemarkCommand : _ABasicCommand
{
    int _m_iGroupId;
    int _m_iPosX,_m_iPosZ;
    EWCGMapRemark _m_eRemarkType;

    public MiniMapRemarkCommand(long _startTimeMS, int _groupId,int _posX,int _posZ, EWCGMapRemark _remarkType)
        : base(_startTimeMS)
    {
        _m_iGroupId = _groupId;
        _m_iPosX = _posX;
        _m_iPosZ = _posZ;
        _m_eRemarkType = _remarkType;
    }

    public MiniMapRemarkCommand(long _startTimeMS, byte[] _buff) : base(_startTimeMS)
    {
        ALBasicProtocolPack.ALProtocolBuf buff = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        _m_iGroupId = buff.getInt();
        _m_iPosX = buff.getInt();
        _m_iPosZ = buff.getInt();
        // The enum is restored by a plain cast from the stored int, so any int read here becomes a
        // remark type value.
        _m_eRemarkType = (EWCGMapRemark)buff.getInt();
    }

    public override EWCGCommandType CommandType
    {
        get { return EWCGCommandType.MINIMAP_REMARK; }
    }

    public override void Do(WCGBattleMgr _mgr,long _timeLineMS)
    {
        // The stored position has only x and z, so the remark is placed at height 0.
        _AWCGGStageBattle.instance.showMiniMapRemarkInfo(new Vector3(_m_iPosX,0f,_m_iPosZ), _m_eRemarkType);
    }

    public override byte[] toByteBuff()
    {
        // Four ints of 4 bytes each: group id, x, z and the remark type cast to int.
        ALBasicProtocolPack.ALProtocolBuf buff = ALBasicProtocolPack.ALProtocolBuf.allocate(16);
        buff.putInt(_m_iGroupId);
        buff.putInt(_m_iPosX);
        buff.putInt(_m_iPosZ);
        buff.putInt((int)_m_eRemarkType);
        return buff.getBuf();
    }

}
