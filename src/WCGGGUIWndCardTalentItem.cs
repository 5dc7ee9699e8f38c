/*
 * Fills one talent entry from an actor skill. It looks up the skill's static data by id, shows its
 * icon, translated name and formatted description, and keeps the reference for the grid's tip
 * lookup. The condition area depends on the UI type fixed at construction: CARD_PROPERTY shows the
 * skill's condition text, and CARD_TOOLTIP shows a locked or unlocked label instead. The icon
 * sprite wrapper is created at init, has its texture released on reset, and is destroyed on
 * discard.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using GarvaFen;

public class WCGGGUIWndCardTalentItem : _ATALBasicUISubWnd<WCGGGUIMonoCardTalentItem>
{
    /* INSTANCE VARIABLE AREA - BEGIN */

    private WCGGuiWndSprite _m_wIconSubWnd;
    private EWCGGUIActorTalentUIType _m_eUIType;
    private WCGActorLevel _m_actorLevel;
    private WCGSkillRefObj _m_srSkillRef;

    public WCGSkillRefObj skillRef
    {
        get { return _m_srSkillRef; }
    }

    /* INSTANCE VARIABLE AREA - END */

    /* CLASS METHOD AREA - BEGIN */

    /* CLASS METHOD AREA - END */

    /* INSTANCE METHOD AREA - BEGIN */
    public WCGGGUIWndCardTalentItem(WCGGGUIMonoCardTalentItem _wnd,EWCGGUIActorTalentUIType _type)
        : base(_wnd)
    {
        _m_eUIType = _type;
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        if(_m_wIconSubWnd != null)
        {
            _m_wIconSubWnd.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if(_m_wIconSubWnd != null)
        {
            _m_wIconSubWnd.discard();
        }
        _m_wIconSubWnd = null;
    }

    protected override void _onWndInitDone()
    {
        if(null == wnd)
        {
            return;
        }

        if (null != wnd.imgIcon)
        {
            _m_wIconSubWnd = new WCGGuiWndSprite(wnd.imgIcon);
        }
    }

    public void setTalentItem( WCGActorSkill _skill,bool _unlock = false )
    {
        if(wnd == null)
        {
            return;
        }

        if(_skill == null)
        {
            return ;
        }

        WCGSkillRefObj skillRef = WCGSingleton<WCGRefCoreMgr>.instance.skillMap.getRef( _skill.skillId );
        if(skillRef == null)
        {
            // Without static data, nothing on the item is updated.
            Debug.LogError( "找不到id： " + _skill.skillId +"的技能的静态数据。");
            return;
        }

        // Stored before the labels are filled; when the lookup fails, the earlier reference is
        // kept.
        _m_srSkillRef = skillRef;
        if (_m_wIconSubWnd != null)
        {
            _m_wIconSubWnd.setTexture(skillRef.icon);
        }
        ALUGUICommon.setLabelTxt(wnd.txtName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(skillRef.name));

        string desc = string.Empty;
        try
        {
            // Fills the translated text's placeholders from desc_args. A text with more
            // placeholders than arguments throws, for example {0} {1} with one argument.
            desc = string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage(skillRef.desc), skillRef.desc_args.ToArray());
        }
        catch(Exception ex)
        {
            Debug.LogError(string.Format("参数错误, skillId: {0}, desc:  {1}, 参数数量: {2},  \n异常信息: {3}"
                , _skill.skillId, WCGSingleton<WCGTextTranslate>.instance.getLanguage(skillRef.desc), skillRef.desc_args.Count, ex.ToString()));
            // On a format error, the skill id and argument count are logged and the translated
            // text is shown unformatted.
            desc = WCGSingleton<WCGTextTranslate>.instance.getLanguage(skillRef.desc);
        }

        ALUGUICommon.setLabelTxt(wnd.txtDesc, desc);
        if (_m_eUIType == EWCGGUIActorTalentUIType.CARD_PROPERTY)
        {
            // An empty condition hides the condition label instead of showing a blank line.
            if (skillRef.condition_desc == string.Empty)
            {
                ALUGUICommon.setGameObjEnable(wnd.txtCondition, false);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.txtCondition, true); 
                ALUGUICommon.setLabelTxt(wnd.txtCondition, WCGSingleton<WCGTextTranslate>.instance.getLanguage(skillRef.condition_desc));
            }
            // The lock state label is not used in this layout.
            if (wnd.txtConditionState != null)
                ALUGUICommon.setGameObjEnable(wnd.txtConditionState, false);
        }
        else if(_m_eUIType == EWCGGUIActorTalentUIType.CARD_TOOLTIP)
        {
            ALUGUICommon.setGameObjEnable(wnd.txtCondition.gameObject, false);
            if (wnd.txtConditionState != null)
            {
                ALUGUICommon.setGameObjEnable(wnd.txtConditionState, true);
            }
			// _unlock matters only here: unlocked shows as green text and locked as red.
			ALUGUICommon.setLabelTxt(wnd.txtConditionState, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_unlock ? "#*alreay_unlock" : "#*lock"));
            ALUGUICommon.setUIObjColor( wnd.txtConditionState, _unlock?Color.green:Color.red );
        }
    }

    /* INSTANCE METHOD AREA - END */
}
