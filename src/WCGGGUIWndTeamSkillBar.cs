/*
 * Singleton team skill bar window, created lazily on first access. At init, each icon slot from
 * the window is wrapped in a WCGGuiWndSprite, and the switch button is hooked to open the skill
 * selection window; that window calls back to refresh the bar. Two load methods fill the full
 * skill list and the in-use list for a race id, each from a new WCGTeamSkillMgr.
 * refreshLastTimeTeamSkill draws the in-use list into the slots by index. Reset drops only
 * textures; discard drops the sprites and all lists.
 */
using System.Collections.Generic;

public class WCGGGUIWndTeamSkillBar : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoTeamSkillBar>
{
	private static WCGGGUIWndTeamSkillBar _g_instance;
	private List<WCGGuiWndSprite>		  _m_lTeamSkillIconList;
	private List<TeamSkillObj>			  _m_lTeamSkillObjList;
	private List<TeamSkillObj>			  _m_lUseTeamSkillObjList;


	public WCGGGUIWndTeamSkillBar() : base(GarvaFen.EALUIWndLayer.NORMAL)
	{}

	public static WCGGGUIWndTeamSkillBar		instance
	{
		get
		{
			// Created on first access and reused afterwards, so every caller shares one window and
			// its lists.
			if (null == _g_instance)
			{
				_g_instance = new WCGGGUIWndTeamSkillBar();
			}

			return(_g_instance);
		}
	}


	protected override string					_monoAssetPath
	{
		get{ return(WCGGGUIMonoTeamSkillBar.assetPath); }
	}


	protected override string				   _monoObjName
	{
		get{ return(WCGGGUIMonoTeamSkillBar.objName); }
	}

	protected override GarvaFen.ALResourceCore _resourceCore
	{
		get{ return(WCGGameResCore.instance); }
	}


	protected override void					   _onDiscard()
	{
		// Each sprite is discarded before the list is cleared and dropped, so no textures stay
		// held.
		if (null != _m_lTeamSkillIconList)
		{
			WCGGuiWndSprite tmpSprite = null;

			for (int i=0; i<_m_lTeamSkillIconList.Count; i++)
			{
				tmpSprite = _m_lTeamSkillIconList[i];

				if (null != tmpSprite)
				{	
					tmpSprite.discard();
				}
				tmpSprite = null;
			}

			_m_lTeamSkillIconList.Clear();
			_m_lTeamSkillIconList = null;
		}
		
		_m_lTeamSkillObjList  	  = null;
		_m_lUseTeamSkillObjList   = null;
	}


	protected override void			   			_onHideWnd()
	{}


	protected override void		   				_onReset()
	{
		// Only textures are released here. The sprite wrappers are kept for reuse after the window
		// is reset.
		if (null != _m_lTeamSkillIconList)
		{
			WCGGuiWndSprite tmpSprite = null;
			
			for (int i=0; i<_m_lTeamSkillIconList.Count; i++)
			{
				tmpSprite = _m_lTeamSkillIconList[i];

				if (null != tmpSprite)
				{	
					tmpSprite.discardTexture();
				}
			}
		}

	}


	protected override void		   				_onShowWnd()
	{}


	protected override void						_onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}
		
		// The number of slots is fixed at init from the window's icon list. Later refreshes never
		// add slots.
		if (null != wnd.teamSkillIconList)
		{
			_m_lTeamSkillIconList = new List<WCGGuiWndSprite>();

			for (int i=0; i<wnd.teamSkillIconList.Count; i++)
			{
				_m_lTeamSkillIconList.Add(new WCGGuiWndSprite(wnd.teamSkillIconList[i].icon));
			}
		}
		GarvaFen.ALUGUICommon.combineBtnClick (wnd.btnSwitchTeamSkill,_onClickSwitchTeamSkill);

		// Both lists start empty here. The load methods also create them if they are null.
		_m_lTeamSkillObjList	= new List<TeamSkillObj>();
		_m_lUseTeamSkillObjList = new List<TeamSkillObj>();
	}

    //切换队技
	private void _onClickSwitchTeamSkill(UnityEngine.GameObject _go)
	{
		WCGGGUIWndSelectTeamSkill.instance.showWnd();
        // The callback is set after showWnd, so the bar refreshes once the selection window
        // reports back.
        WCGGGUIWndSelectTeamSkill.instance.UseTeamSkillDelegate = _onClickBackSelectTeamSkill;
    }

    private void _onClickBackSelectTeamSkill(WCGGGUIWndSelectTeamSkill _wnd)
    {
        refreshLastTimeTeamSkill();
    }


	/// <summary>
	/// Refreshs the last time team skill.
	/// </summary>
	public  void refreshLastTimeTeamSkill()
	{
		if 		   (null == _m_lTeamSkillIconList ||
				    null == _m_lUseTeamSkillObjList ||
				    null == wnd) 
		{
			return;
		}
		
		WCGGuiWndSprite tmpIcon   = null;
		TeamSkillObj 	tmpSkillObj = null;

		// Slot i shows entry i of the in-use list. With three slots and two skills, slots 0 and 1
		// show those skills and slot 2 is cleared. A null entry within range leaves its slot as it
		// was.
		for (int i=0; i<_m_lTeamSkillIconList.Count; i++)
		{
			tmpIcon   = _m_lTeamSkillIconList[i];

			if (null != tmpIcon && 
				i	 < _m_lUseTeamSkillObjList.Count &&
				null != wnd.teamSkillIconList &&
				i <	wnd.teamSkillIconList.Count)
			{
				tmpSkillObj = _m_lUseTeamSkillObjList[i];

				if (null != tmpSkillObj)
				{
					tmpIcon.setTexture(tmpSkillObj.SkillRef.skill_icon);

					GarvaFen.ALUGUICommon.setLabelTxt(wnd.teamSkillIconList[i].txtName,WCGSingleton<WCGTextTranslate>.instance.getLanguage(tmpSkillObj.SkillRef.name));
				}
			}
			else
			{
				tmpIcon.discardTexture();
				GarvaFen.ALUGUICommon.setLabelTxt(wnd.teamSkillIconList[i].txtName,string.Empty);
			}
		}
	}


	/// <summary>
	/// Loads all team skill data.
	/// </summary>
	public  void loadAllTeamSkillData(long _raceId)
	{
		if (null == _m_lTeamSkillObjList)
		{
			_m_lTeamSkillObjList = new List<TeamSkillObj>();
		}

		// Clearing first means each call replaces the previous contents instead of adding to them.
		_m_lTeamSkillObjList.Clear();

		// Every entry of a new manager for this race is copied in by index.
		WCGTeamSkillMgr  tmpMgr = new WCGTeamSkillMgr(_raceId,null);

		for (int i=0; i<tmpMgr.Count; i++)
		{
			_m_lTeamSkillObjList.Add(tmpMgr[i]);
		}
	}


	/// <summary>
	/// Loads the use team skill data.
	/// </summary>
	public  void loadUseTeamSkillData(long _raceId)
	{
        if (null == _m_lUseTeamSkillObjList)
		{
			_m_lUseTeamSkillObjList = new List<TeamSkillObj>();
		}

		_m_lUseTeamSkillObjList.Clear();

		WCGTeamSkillMgr  tmpMgr = new WCGTeamSkillMgr(_raceId,null);
		
		for (int i=0; i<tmpMgr.Count; i++)
		{
			_m_lUseTeamSkillObjList.Add(tmpMgr[i]);
		}

    }


	public  List<TeamSkillObj> getAllTeamSkillObjList()
	{
		// Returns the live list, not a copy, so changes made by callers show up in the bar's own
		// data.
		return(_m_lTeamSkillObjList);
	}


	public  List<TeamSkillObj> getUseTeamSkillObjList()
	{
		return(_m_lUseTeamSkillObjList);
	}
}
