/*
 * Parses a SEND_BULLET effect config: source target type, a bullet ref looked up by id, search
 * target type, search range target type, target count and an AI target spec. Unlike the other
 * effect readers here, bad enum or number text throws to the caller instead of returning null.
 */
using UnityEngine;

public class WCGEffectSendBullet : _AWCGEffectInfo
{
    EWCGEffectTargetType _m_eBulletSrcTarType;

    public EWCGEffectTargetType bulletSrcTarType
    {
        get { return _m_eBulletSrcTarType; }
    }


    WCGBulletRefObj _m_lBulletRef;

    public WCGBulletRefObj bulletRef
    {
        get { return _m_lBulletRef; }
    }

    public EWCGEffectTargetType searchTarType
    {
        get { return _m_eSearchTarType; }
    }

    EWCGEffectTargetType _m_eSearchTarType;
    EWCGEffectTargetType _m_eSearchRangeTarType;

    public EWCGEffectTargetType searchRangeTarType
    {
        get { return _m_eSearchRangeTarType; }
    }

    int _m_iTarCount;

    public int tarCount
    {
        get { return _m_iTarCount; }
    }

    public _AWCGBasicAITar aiTarFunc
    {
        get { return _m_atAITarFunc; }
    }

    _AWCGBasicAITar _m_atAITarFunc;

    public override EWCGEffectType effectType
    {
        get { return EWCGEffectType.SEND_BULLET; }
    }

    public static WCGEffectSendBullet readVariable(string _str)
    {
        WCGEffectSendBullet _res = new WCGEffectSendBullet();

        // The split is capped at 6 pieces, so the last piece keeps its colons for the AI target
        // parser. For ins:100:ins:tar:3:near_tar:300:enemy, the sixth piece is near_tar:300:enemy.
        // Fewer than 6 pieces logs an error and returns null.
        var _strArr = _str.Split(_g_sepC, 6);
        if (_strArr.Length < 6)
        {
            Debug.LogError("Error Format for WCGEffectSendBullet -  example: send_bullet:ins:ins:100:ins:tar:3:near_tar:300:enemy Error Str: " +
                           _str);
            return null;
        }

        _res._m_eBulletSrcTarType = (EWCGEffectTargetType) System.Enum.Parse(typeof (EWCGEffectTargetType), _strArr[0], true);
        long _bulletId = long.Parse(_strArr[1]);
        _res._m_lBulletRef = WCGSingleton<WCGRefCoreMgr>.instance.bulletMap.getRef(_bulletId);
        _res._m_eSearchTarType = (EWCGEffectTargetType) System.Enum.Parse(typeof (EWCGEffectTargetType), _strArr[2], true);
        _res._m_eSearchRangeTarType = (EWCGEffectTargetType) System.Enum.Parse(typeof (EWCGEffectTargetType), _strArr[3], true);
        _res._m_iTarCount = int.Parse(_strArr[4]);

        _res._m_atAITarFunc = _AWCGBasicAITar.readAITar(_strArr[5], false, false, false);
        return _res;
    }

    /// <summary>
    /// A shared separator array reused by every parse.
    /// </summary>
    static char[] _g_sepC = new char[] {':'};
}
