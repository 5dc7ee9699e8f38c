/*
 * Parses a battle-done effect from a success flag and the id of the PVE battle to enter, in the
 * form "bool:long".
 */
using System;
using UnityEngine;

/// <summary>
/// 战斗就绪 玩UI之前进入战斗界面 进入指定编号战斗,编号校验不通过zhi不进入界面
/// </summary>
public class WCGTutorialEffectBattleDoneAndEnterPve : _AWCGTutorialEffectInfo
{
    private bool _m_bIsBattleSuc;
    private long _m_lPveId;

    public bool battleSuc { get { return _m_bIsBattleSuc; } }
    public long pveId { get { return _m_lPveId; } }


    public override EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.BATTLE_DONE_ENTER; } }

    protected WCGTutorialEffectBattleDoneAndEnterPve()
    {
    }

    public static WCGTutorialEffectBattleDoneAndEnterPve readVariable(string _str)
    {
        WCGTutorialEffectBattleDoneAndEnterPve effectBattleEnterPve = new WCGTutorialEffectBattleDoneAndEnterPve();

        string[] strArr = _str.Split(':');

        if (strArr.Length < 2)
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectBattleDoneAndEnterPve example: enum:isSuc:nextPveId Error Str: " + _str);
            return null;
        }

        // A parse error here is logged, but the object is still returned rather than null. Fields
        // not yet parsed keep false and 0. Example: "true:abc" gives battleSuc true and pveId 0.
        try
        {
            // Boolean.Parse accepts "true" or "false" in any case, but not "1" or "0".
            effectBattleEnterPve._m_bIsBattleSuc = Boolean.Parse(strArr[0]);

            effectBattleEnterPve._m_lPveId = long.Parse(strArr[1]);
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectBattleDoneAndEnterPve example: enum:isSuc:nextPveId Error Str: " + _str);
        }

        return effectBattleEnterPve;
    }
}
