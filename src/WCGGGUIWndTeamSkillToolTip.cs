/*
 * A singleton tooltip for a team skill. It shows the skill's icon, name, description, current
 * cooldown and gold cost. For skills whose use_num is above zero, the objects in
 * random_skill_hide_list are hidden by scaling them to zero.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndTeamSkillToolTip : _ATALBasicUIWnd<WCGGGUIMonoTeamSkillToolTip> {
    private WCGGuiWndSprite _m_wIconWnd = null;

    static private WCGGGUIWndTeamSkillToolTip _g_instance = new WCGGGUIWndTeamSkillToolTip();

    protected WCGGGUIWndTeamSkillToolTip() : base( EALUIWndLayer.ADDITION ) {
        
    }

    static public WCGGGUIWndTeamSkillToolTip instance {
        get {
            if ( null == _g_instance ) {
                _g_instance = new WCGGGUIWndTeamSkillToolTip();
            }

            return _g_instance;
        }
    }
		
    override protected string _monoAssetPath {
        get { return WCGGGUIMonoTeamSkillToolTip.assetPath; }
    }

    override protected string _monoObjName {
        get { return WCGGGUIMonoTeamSkillToolTip.objName; }
    }

    override protected ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }


    override protected void _onShowWnd() {}

    override protected void _onHideWnd() {}

	override protected void _onReset() {
		if ( null != _m_wIconWnd ) {
			_m_wIconWnd.discardTexture();
		}
	}

	override protected void _onDiscard() {
		if ( null != _m_wIconWnd ) {
			_m_wIconWnd.discardTexture();
		}
		_m_wIconWnd = null;
	}

	override protected void _onWndInitDone() {
		if ( null == wnd ) {
			return;
		}

		if ( null != wnd.imgIcon ) {
			_m_wIconWnd = new WCGGuiWndSprite( wnd.imgIcon );
		}
	}

	public void setTeamSkillDetail( TeamSkillObj _teamSkill ) {
		if ( null == _teamSkill ) {
			return;
		}

		if ( null != _m_wIconWnd ) {
			_m_wIconWnd.setTexture( _teamSkill.SkillRef.skill_icon );
		}

		ALUGUICommon.setLabelTxt( wnd.txtName, WCGSingleton<WCGTextTranslate>.instance.getLanguage( _teamSkill.SkillRef.name ) );

        ALUGUICommon.setLabelTxt( wnd.txtDesc, WCGSingleton<WCGTextTranslate>.instance.getLanguage( _teamSkill.SkillRef.desc ) );

        // The cooldown value is divided by 1000f and the translated unit text is appended; for
        // example, 12500 becomes "12.5" followed by that text.
        ALUGUICommon.setLabelTxt( wnd.txtCD, _teamSkill.SkillCurCDStage() / 1000f + WCGSingleton<WCGTextTranslate>.instance.getLanguage( "#*second" ) );

        ALUGUICommon.setLabelTxt( wnd.txtGold, _teamSkill.curProduceCost );

        // Any use_num above 0 hides the listed objects, and 0 or less shows them. Both cases set
        // the scale on every call, so a reused tooltip restores rows hidden by an earlier skill.
        _randomSkillHide( _teamSkill.SkillRef.use_num > 0 );
    }

    private void _randomSkillHide(bool _hide) {      
        if ( null != wnd.random_skill_hide_list ) {
            // Scaling to 0 hides the objects while leaving them active; 1 restores their full
            // size.
            float tmpScale = _hide ? 0.0f : 1.0f;
            for (int i = 0; i < wnd.random_skill_hide_list.Count; i++) {
                ALUGUICommon.setUIObjScale( wnd.random_skill_hide_list[i], tmpScale );
            }
        }
    }
}
