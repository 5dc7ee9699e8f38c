/*
 * Parses a window-visibility effect from an EWCGWndType name and a bool show flag. Example:
 * "heroScienceWl:true" gives that window type with Show true.
 */
using System;
using UnityEngine;

/// <summary>
/// 改变某个UIModule的可显示状态
/// example:
/// CHG_UI_EXPLICIT:EWCGWndType:show
///  example = CHG_UI_EXPLICIT:heroScienceWl:true;
/// </summary>
public class WCGTutorialEffectChgWndViewWithType : _AWCGTutorialEffectInfo
{
    private EWCGWndType _m_eWndType;
    private bool _m_bShow;

    public EWCGWndType WndType { get { return _m_eWndType; } }
    public bool Show { get { return _m_bShow; } }

    public override EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.CHG_UI_EXPLICIT; } }

    protected WCGTutorialEffectChgWndViewWithType()
    {
        // The object initializer in readVariable overwrites this default.
        _m_eWndType = EWCGWndType.NONE;
    }

    public static WCGTutorialEffectChgWndViewWithType readVariable(string _str)
    {
        string[] strArr = _str.Split(new char[]{':'});

        // Only a missing second field returns null. A bad enum name or bool text throws from the
        // initializer below to the caller.
        if (strArr.Length < 2)
        {
            Debug.LogError("教程窗口DragSuccess配置错误 - TutorialDragSuccess example: enum:TargetID Error Str: " + _str);
            return null;
        }
        return new WCGTutorialEffectChgWndViewWithType()
        {
            _m_eWndType = (EWCGWndType)System.Enum.Parse(typeof(EWCGWndType), strArr[0], true),
            _m_bShow = bool.Parse(strArr[1])
        };
    }
}
