/*
 * Parses a building-menu click effect from an int building id followed by an EWCGOperationType
 * name.
 */
using System;
using UnityEngine;

/// <summary>
/// 指定 点开建筑菜单
/// </summary>
public class WCGTutorialEffectClickBuildingUI : _AWCGTutorialEffectInfo
{
    private int _m_iBuildingId;
    private EWCGOperationType _m_eOperationType;

    public int BuildingID { get { return _m_iBuildingId; } }
    public EWCGOperationType OperationType { get { return _m_eOperationType; } }

    public override EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.CLICK_BUILDING_UI; } }

    protected WCGTutorialEffectClickBuildingUI()
    {
    }

    public static WCGTutorialEffectClickBuildingUI readVariable(string _str)
    {
        string[] strArr = _str.Split(new char[] { ':' });

        if (strArr.Length < 2)
        {
            Debug.LogError("教程窗口点击建筑卡牌配置错误 - TutorialBeginDrag example: enum:TargetID:EWCGOperationType Error Str: " + _str);
            return null;
        }
        // int.Parse and Enum.Parse run outside any try block, so bad values throw to the caller.
        // Only a missing second field returns null. Example: "12:X" needs X to be an
        // EWCGOperationType name.
        return new WCGTutorialEffectClickBuildingUI() { 
            _m_iBuildingId = int.Parse(strArr[0]) , 
            _m_eOperationType = (EWCGOperationType)System.Enum.Parse(typeof(EWCGOperationType), strArr[1], true)
        };
    }
}
