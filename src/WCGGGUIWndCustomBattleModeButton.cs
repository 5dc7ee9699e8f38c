/*
 * Wraps a shared select-button view for one custom match type. The constructor stores the type and
 * writes its translated name onto both the unchecked and the checked label, and a click hands the
 * stored type to the owner's callback.
 */
using GarvaFen;
using System;
using UnityEngine;

public class WCGGGUIWndCustomBattleModeButton : _ATWCGGGUIWndCommonSelectButton<WCGGGUIMonoCommonSelectButton>
{
    private EWCGCustomMatchType _m_eMatchType;

    public Action<EWCGCustomMatchType> onClickSelectButton;

    public WCGGGUIWndCustomBattleModeButton(WCGGGUIMonoCommonSelectButton _wnd, EWCGCustomMatchType _matchType) : base(_wnd)
    {
        _m_eMatchType = _matchType;

        // The key is built from the enum member's name, so for a member named X the key ends in
        // _X.
        string nameDesc = WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*battle_match_type_{0}", _matchType.ToString()));
        ALUGUICommon.setLabelTxt(wnd.txtTogBg, nameDesc);
        ALUGUICommon.setLabelTxt(wnd.txtTogCheckMark, nameDesc);
    }

    public EWCGCustomMatchType matchType
    {
        get
        {
            return _m_eMatchType;
        }
    }

    protected override void _onClickSelectButton(GameObject _go)
    {
        if (onClickSelectButton != null)
        {
            onClickSelectButton(_m_eMatchType);
        }
    }

    /// <summary>
    /// Only the stored type changes here, and the labels keep the text set in the constructor.
    /// </summary>
    public void setItem(EWCGCustomMatchType _type)
    {
        _m_eMatchType = _type;
    }
}
