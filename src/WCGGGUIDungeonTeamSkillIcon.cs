/*
 * Drives a clickable team skill icon in a dungeon view. A caller assigns a skill record, and the
 * icon shows its texture and translated name. A select click hands that same record back through
 * onClickSelectButton. The icon sprite wrapper is created once the window is initialised, loses
 * its texture on reset, and is discarded together with the callback on discard.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGGGUIDungeonTeamSkillIcon : _ATWCGGGUIWndCommonClickButton<WCGGGUIMonoCommonClickButton>
{
    #region param
    private WCGTeamSkillRefObj _m_tsrTeamSkill;
    private WCGGuiWndSprite _m_wIconWnd;
    #endregion

    public Action<WCGTeamSkillRefObj> onClickSelectButton;

    public WCGGGUIDungeonTeamSkillIcon(WCGGGUIMonoCommonClickButton _wnd) : base(_wnd)
    {
    }

    protected override void _onReset()
    {
        if (_m_wIconWnd != null)
        {
            _m_wIconWnd.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wIconWnd != null)
        {
            _m_wIconWnd.discard();
        }

        _m_wIconWnd = null;
        
        onClickSelectButton = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.combineBtnClick(wnd.btnSelect,_onClickSelectButton);
        if (wnd.icon != null)
        {
            _m_wIconWnd = new WCGGuiWndSprite(wnd.icon);
        }

        
    }

    /// <summary>
    /// Replaces the base click handling, so the listener receives the last skill passed to
    /// setDungeonTeamSkillIcon instead of the base click delegate firing.
    /// </summary>
    protected override void _onClickSelectButton(GameObject _go)
    {
        if (onClickSelectButton != null)
        {
            onClickSelectButton(_m_tsrTeamSkill);
        }
        
    }

    public void setDungeonTeamSkillIcon(WCGTeamSkillRefObj _teamSkill)
    {
        _m_tsrTeamSkill = _teamSkill;
        // A null skill hides the whole icon and returns before the sprite or the label is touched.
        if (_m_tsrTeamSkill == null)
        {
            hideWnd();
            return;
        }
        
        
        if (_m_wIconWnd != null)
        {
            _m_wIconWnd.showWnd();
            _m_wIconWnd.setTexture(_teamSkill.skill_icon);
        }
        
        else
        {
            Debug.LogError("==============_m_wIconWnd == null");
        }


        ALUGUICommon.setLabelTxt(wnd.txtName, 
            WCGSingleton<WCGTextTranslate>.instance.getLanguage(_teamSkill.name));
    }
    


}
