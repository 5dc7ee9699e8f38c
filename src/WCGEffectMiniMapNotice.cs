/*
 * Parses "relation:noticeType" into a relation bit value, via WCGResCommon.readRelationBitValue,
 * and a mini-map notice type matched without regard to case.
 */
using System;
using UnityEngine;

public class WCGEffectMiniMapNotice : _AWCGEffectInfo
{
    private int _m_eRelationType;
    private EWCGMiniMapNoticeType _m_eMiniMapNoticeType;
    #region property

    public int RelationType
    {
        get { return _m_eRelationType; }
    }
    
    public EWCGMiniMapNoticeType miniMapNoticeType
    {
        get { return _m_eMiniMapNoticeType; }
    }
    
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.SHOW_MINIMAP_NOTICE;
        }
    }
    #endregion

    public static WCGEffectMiniMapNotice readVariable(string _str)
    {
        WCGEffectMiniMapNotice effectRes = new WCGEffectMiniMapNotice();
        // There is no try here, so a missing colon (no index 1) or an unknown notice name throws
        // to the caller.
        string[] str = _str.Split(new[] { ':' }, 2);
        effectRes._m_eRelationType = WCGResCommon.readRelationBitValue(str[0]);
        effectRes._m_eMiniMapNoticeType = (EWCGMiniMapNoticeType)Enum.Parse(typeof(EWCGMiniMapNoticeType), str[1], true);
       
        return effectRes;
    }
}
