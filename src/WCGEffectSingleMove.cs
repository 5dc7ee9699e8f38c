/*
 * Parses a SINGLE_MOVE config string into a center target type, a move weight, a distance, a speed
 * and a time in milliseconds. It also derives maxMovDis from speed and time. readVariable returns
 * null when fewer than five fields are given, but throws if a field fails to parse.
 */
using UnityEngine;

// 顶开效果
public class WCGEffectSingleMove : _AWCGEffectInfo
{
    private EWCGEffectTargetType _m_eCenterTargetType;

    private int 	_m_iMoveWeight;
    private int		_m_iMoveDistance;
    private int	 	_m_iMoveSpeed;
    private int 	_m_iMoveTimeMS;

    private float _m_fMaxMovDis;

    /// <summary>
    /// Protected, so instances come from readVariable or a subclass. The center target starts as
    /// NONE and every number starts at zero.
    /// </summary>
    protected WCGEffectSingleMove()
    {
        _m_eCenterTargetType = EWCGEffectTargetType.NONE;
        _m_iMoveWeight = 0;
        _m_iMoveDistance = 0;
        _m_iMoveSpeed = 0;
        _m_iMoveTimeMS = 0;

        _m_fMaxMovDis = 0;
    }

    public EWCGEffectTargetType centerTargetType { get { return _m_eCenterTargetType; } }
    public int 	moveWeight			{ get { return _m_iMoveWeight; } }
    public int 	moveDistance		{ get { return _m_iMoveDistance; } }
    public int 	moveSpeed			{ get { return _m_iMoveSpeed; } }
    public int 	moveTimeMS			{ get { return _m_iMoveTimeMS; } }

    public float maxMovDis          { get { return _m_fMaxMovDis; } }

    public override EWCGEffectType effectType { get{return EWCGEffectType.SINGLE_MOVE;}}

    public static WCGEffectSingleMove  readVariable(string _str)
    {
        WCGEffectSingleMove res = new WCGEffectSingleMove();

        string[] _strArr = _str.Split(':');
        if (_strArr.Length < 5)
        {
            Debug.LogError("Error Format for WCGEffectKnockBack -  example: enum:ins:tar:weight:distance:speed:time Error Str: " + _str);
            return null;
        }
        // The enum name is matched ignoring case, so "self" and "SELF" parse alike if such a
        // member exists. An unknown name makes Enum.Parse throw.
        res._m_eCenterTargetType = (EWCGEffectTargetType)System.Enum.Parse(typeof(EWCGEffectTargetType), _strArr[0], true);
        res._m_iMoveWeight = int.Parse(_strArr[1]);
        res._m_iMoveDistance = int.Parse(_strArr[2]);
        res._m_iMoveSpeed = int.Parse(_strArr[3]);
        res._m_iMoveTimeMS = int.Parse(_strArr[4]);

        // The 10f makes this float division. For example, speed 200 and time 400 give 200 * 10 /
        // 400 = 5.0.
        res._m_fMaxMovDis = res._m_iMoveSpeed * 10f / res._m_iMoveTimeMS;
        return res;
    }
}
