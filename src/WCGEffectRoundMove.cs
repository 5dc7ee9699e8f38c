/*
 * Parses a ROUND_MOVE config string into a read-only description of a movement: a search range,
 * relation bits, move weight, distance, speed, time in milliseconds and an optional target
 * condition group. readVariable reads six positional fields, then derives maxMovDis from speed and
 * time, and returns null when fewer than six fields are present.
 */
using UnityEngine;

// 弹射效果
public class WCGEffectRoundMove : _AWCGEffectInfo
{
    private int 	_m_iSearchTargetRange 		= 0;
    private int 	_m_iRelationValue			= 0;
    private int 	_m_iMoveWeight				= 0;
    private int		_m_iMoveDistance			= 0;
    private int	 	_m_iMoveSpeed				= 0;
    private int 	_m_iMoveTimeMS				= 0;

    private WCGBothConditionGroupObj 	_m_cgTargetConditionObj 	= null;

    private float _m_fMaxMovDis                 = 0f;

    /// <summary>
    /// Protected, so outside code gets instances only through readVariable or a subclass. Every
    /// field starts at zero or null.
    /// </summary>
    protected WCGEffectRoundMove()
    {
        _m_iSearchTargetRange 		= 0;
        _m_iRelationValue			= 0;
        _m_iMoveWeight				= 0;
        _m_iMoveDistance			= 0;
        _m_iMoveSpeed				= 0;
        _m_iMoveTimeMS				= 0;
        _m_cgTargetConditionObj     = null;
        _m_fMaxMovDis               = 0;
    }

    public int 	searchTargetRange	{ get { return _m_iSearchTargetRange;} }
    public int	relationValue		{ get { return _m_iRelationValue; } }
    public int 	moveWeight			{ get { return _m_iMoveWeight; } }
    public int 	moveDistance		{ get { return _m_iMoveDistance; } }
    public int 	moveSpeed			{ get { return _m_iMoveSpeed; } }
    public int 	moveTimeMS			{ get { return _m_iMoveTimeMS; } }

    public WCGBothConditionGroupObj WCGBothConditionGroupObj  { get { return _m_cgTargetConditionObj; } }
    public float    maxMovDis       { get { return _m_fMaxMovDis; } }
    public override EWCGEffectType effectType { get{return EWCGEffectType.ROUND_MOVE;}}

    public static WCGEffectRoundMove  readVariable(string _str)
    {
        WCGEffectRoundMove res = new WCGEffectRoundMove();

        // Limiting the split to seven parts keeps every colon after the sixth field inside the
        // last part. This lets the condition text reach readConditionGroupList whole, so
        // "3:r:1:2:4:5:a:b" gives a seventh part of "a:b".
        string[] _strArr = _str.Split(new char[]{':'}, 7);
        if (_strArr.Length < 6)
        {
            Debug.LogError("Error Format for WCGEffectKnockRound -  example: enum:ins:range:relation:weight:distance:speed:time Error Str: " + _str);
            return null;
        }

        // These parses are not inside a try, so a non-numeric field throws to the caller instead
        // of returning null.
        res._m_iSearchTargetRange   = int.Parse(_strArr[0]);
        res._m_iRelationValue       = WCGResCommon.readRelationBitValue(_strArr[1]);
        res._m_iMoveWeight          = int.Parse(_strArr[2]);
        res._m_iMoveDistance        = int.Parse(_strArr[3]);
        res._m_iMoveSpeed           = int.Parse(_strArr[4]);
        res._m_iMoveTimeMS          = int.Parse(_strArr[5]);

        // The 10f makes this float division. For example, speed 300 and time 600 give 300 * 10 /
        // 600 = 5.0.
        res._m_fMaxMovDis           = res._m_iMoveSpeed * 10f / res._m_iMoveTimeMS;
        // 目标限制组合
        if (_strArr.Length > 6)
        {
            res._m_cgTargetConditionObj = global::WCGBothConditionGroupObj.readConditionGroupList(_strArr[6]);
        }

        return res;
    }
}
