/*
 * Grid item for one team skill in a list. initItem stores the skill, fills the icon, translated
 * name and current cost, and hides the in-use mark. The details and use buttons each call a
 * delegate set by the owner, passing this item, so the owner can read the skill through
 * getTeamSkillObj. Discard drops the sprite, both delegates and the skill.
 */
using System;
using UnityEngine;

public class WCGGGUIWndTeamSkillItem : GarvaFen._ATALUGUIBasicGridItemWnd<WCGGGUIMonoTeamSkillItem>
{
	private WCGGuiWndSprite   			  _m_wTeamSkillIcon;
	private TeamSkillObj 				  _m_tTeamSkillObj;
    
	//Detail
	private Action<WCGGGUIWndTeamSkillItem> _m_aClickItemDetDelegate;
	//Use
	private Action<WCGGGUIWndTeamSkillItem> _m_aClickUseItemDelegate;

	
    //详细信息
	public Action<WCGGGUIWndTeamSkillItem>  ClickItemDetDelegate
	{
		get{ return(_m_aClickItemDetDelegate); }
		// Assignment replaces any earlier handler instead of adding to it.
		set{ _m_aClickItemDetDelegate = value; }
	}

    //使用情况
	public Action<WCGGGUIWndTeamSkillItem>  ClickUseItemDelegate
	{
		get{ return(_m_aClickUseItemDelegate); }
		set{ _m_aClickUseItemDelegate = value; }
	}


	public WCGGGUIWndTeamSkillItem(WCGGGUIMonoTeamSkillItem _wnd) : base(_wnd)
	{}

	
	protected override void _onDiscard()
	{
		if (null != _m_wTeamSkillIcon)
		{
			_m_wTeamSkillIcon.discard();
		}

		_m_wTeamSkillIcon 	   = null;
		_m_aClickItemDetDelegate = null;
		_m_aClickUseItemDelegate = null;
		// With the delegates and the skill cleared, button clicks after discard do nothing and
		// getTeamSkillObj returns null.
		_m_tTeamSkillObj   		   = null;
	}


	protected override void _onHideWnd()
	{}


	protected override void _onReset()
	{
		if (null != _m_wTeamSkillIcon)
		{
			_m_wTeamSkillIcon.discardTexture();
		}
	}


	protected override void _onShowWnd()
	{}


	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}
		_m_wTeamSkillIcon = new WCGGuiWndSprite(wnd.imgIcon);
		GarvaFen.ALUGUICommon.combineBtnClick (wnd.btnDetails,_onClickTeamSkillDetails);
		GarvaFen.ALUGUICommon.combineBtnClick (wnd.btnUse,    _onClickUseTeamSkill);		
	}


	private void _onClickTeamSkillDetails(UnityEngine.GameObject _go)
	{
		if (null != _m_aClickItemDetDelegate)
		{
			// With no delegate set, the click is ignored.
			_m_aClickItemDetDelegate(this);
		}
	}

	
	private void _onClickUseTeamSkill(UnityEngine.GameObject _go)
	{
		if (null != _m_aClickUseItemDelegate)
		{
			_m_aClickUseItemDelegate(this);
		}
	}


	public  TeamSkillObj getTeamSkillObj()
	{
		return(_m_tTeamSkillObj);
	}

	/// <summary>
	/// 初始化队技
	/// </summary>
	/// <param name="_teamskillObj">Teamskill object.</param>
	public  void initItem(TeamSkillObj _teamskillObj)
	{
		if (null == _teamskillObj)
		{
			return;
		}

		// The skill is stored before the setters run, so getTeamSkillObj returns it even when the
		// window object is absent.
		_m_tTeamSkillObj = _teamskillObj;

		setTeamSkillIcon (_teamskillObj.SkillRef.skill_icon);										//技能图标
		setTeamSkillName (WCGSingleton<WCGTextTranslate>.instance.getLanguage(_teamskillObj.SkillRef.name));						//技能名称
			
		// Same 1-based clamp as the details window: a CDIndex below 1 shows the first reset cost,
		// and one beyond the list shows the last.
		int tmpIndex = Mathf.Clamp(_teamskillObj.CDIndex, 1, _teamskillObj.SkillRef.reset_cost.Count);
		setTeamSkillExpendNum ( _teamskillObj.SkillRef.reset_cost[tmpIndex-1].produce_cost.ToString());				//消耗数量

		// Each item starts marked unused until setUseTeamSkill(true) is called.
		setUseTeamSkill (false);																					//是否使用此队技
	}


	/// <summary>
	/// 设置队技的图标
	/// </summary>
	public  void setTeamSkillIcon(WCGGSpriteIndex _icon)
	{
		if (null != _icon &&  null != _m_wTeamSkillIcon)
		{
			_m_wTeamSkillIcon.setTexture(_icon);
		}
	}
	
	
	/// <summary>
	/// 设置队技的名字
	/// </summary>
	public void setTeamSkillName(string _name)
	{	
		// A null name leaves the earlier label in place, while setTeamSkillExpendNum passes its
		// value through unchecked.
		if (null != wnd &&  null != _name)
		{
			GarvaFen.ALUGUICommon.setLabelTxt (wnd.txtName, _name);
		}
	}


	/// <summary>
	/// 设置消耗值
	/// </summary>
	public void setTeamSkillExpendNum(string _expendNum)
	{
		if (null != wnd)
		{
			GarvaFen.ALUGUICommon.setLabelTxt (wnd.txtExpend, _expendNum);
		}
	}
	

	/// <summary>
	/// 设置是否使用这个队技
	/// </summary>
	/// <param name="_isUse">If set to <c>true</c> is use.</param>
	public void setUseTeamSkill(bool _isUse)
	{	
		if (null != wnd)
		{
			// Shows or hides the in-use mark object.
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goUse, _isUse);
		}
	}
	
}
