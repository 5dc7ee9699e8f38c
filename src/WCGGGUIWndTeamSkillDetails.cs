/*
 * Singleton detail window for one team skill, created lazily. Init wraps the icon in a sprite and
 * binds the back button to hide the window. initTeamSkillData fills the icon, translated name,
 * current cost, initial cooldown and translated description through the setters. Each setter does
 * nothing while the window object is absent.
 */
using UnityEngine;

public class WCGGGUIWndTeamSkillDetails : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoTeamSkillDetails>
{
	private static WCGGGUIWndTeamSkillDetails _g_instance;
	private WCGGuiWndSprite   				  _m_iTeamSkillIcon;


	public WCGGGUIWndTeamSkillDetails() : base(GarvaFen.EALUIWndLayer.NORMAL)
	{}

	public static WCGGGUIWndTeamSkillDetails		instance
	{
		get
		{
			if (null == _g_instance)
			{
				_g_instance = new WCGGGUIWndTeamSkillDetails();
			}
			return(_g_instance);
		}
	}


	protected override string					_monoAssetPath
	{
		get{ return(WCGGGUIMonoTeamSkillDetails.assetPath); }
	}


	protected override string		   			_monoObjName
	{
		get{ return(WCGGGUIMonoTeamSkillDetails.objName); }
	}


	protected override GarvaFen.ALResourceCore _resourceCore
	{
		get{ return(WCGGameResCore.instance); }
	}


	protected override void				   		_onDiscard()
	{
		if (null != _m_iTeamSkillIcon)
		{
			_m_iTeamSkillIcon.discard();
		}

		// Cleared after discarding, so a later reset or setTeamSkillIcon skips the icon until init
		// runs again.
		_m_iTeamSkillIcon = null;
	}


	protected override void		   				_onHideWnd()
	{}


	protected override void			  			_onReset()
	{
		if (null != _m_iTeamSkillIcon)
		{
			// Reset releases only the texture and keeps the sprite for the next skill shown.
			_m_iTeamSkillIcon.discardTexture();
		}
	}


	protected override void		   				_onShowWnd()
	{}


	protected override void		   				_onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}
		_m_iTeamSkillIcon = new WCGGuiWndSprite(wnd.imgIcon);

		GarvaFen.ALUGUICommon.combineBtnClick (wnd.btnBack,_onClickClose);
	}


    //返回按钮
	private void _onClickClose(UnityEngine.GameObject _go)
	{
		hideWnd();
	}


	/// <summary>
	///根据队技对象显示信息
	/// </summary>
	/// <param name="_teamskillObj">Teamskill object.</param>
	public  void initTeamSkillData(TeamSkillObj _teamskillObj)
	{
		if (null == _teamskillObj)
		{
			return;
		}
		setTeamSkillIcon (_teamskillObj.SkillRef.skill_icon);										//初始化技能图标							
		setTeamSkillName (WCGSingleton<WCGTextTranslate>.instance.getLanguage(_teamskillObj.SkillRef.name));						//初始化技能名字
				
		// CDIndex is used as a 1-based position in reset_cost and clamped to its size. With three
		// costs, a CDIndex of 0 shows the first cost and a CDIndex of 5 shows the third.
		int tmpIndex = Mathf.Clamp(_teamskillObj.CDIndex, 1 ,_teamskillObj.SkillRef.reset_cost.Count);
		setExpendNum ( _teamskillObj.SkillRef.reset_cost[tmpIndex-1].produce_cost.ToString());						//初始化花费值

		// The cooldown label always shows init_cd, whatever the CDIndex is.
		setCDTime   (_teamskillObj.SkillRef.init_cd.ToString());													//初始化冷却时间
		setTeamSkillDetails (WCGSingleton<WCGTextTranslate>.instance.getLanguage(_teamskillObj.SkillRef.desc));								//初始化描述
	}



	/// <summary>
	/// 设置队技的图标
	/// </summary>
	public  void setTeamSkillIcon(WCGGSpriteIndex _icon)
	{
		// A null icon leaves the previous texture in place.
		if 		   (null != _m_iTeamSkillIcon &&
				    null != _icon)
		{
			_m_iTeamSkillIcon.setTexture(_icon);
		}
	}




	/// <summary>
	/// 设置队技的名字
	/// </summary>
	public void setTeamSkillName(string _name)
	{
		if (null != wnd)
		{
			GarvaFen.ALUGUICommon.setLabelTxt (wnd.txtName, _name);
		}
	}


	/// <summary>
	/// 设置消耗值
	/// </summary>
	/// <param name="_num">Number.</param>
	public void setExpendNum(string _num)
	{
		if (null != wnd)
		{
			GarvaFen.ALUGUICommon.setLabelTxt (wnd.txtExpend, _num);			
		}
	}


	/// <summary>
	/// 设置技能CD
	/// </summary>
	/// <param name="_time">Time.</param>
	public void setCDTime(string _time)
	{
		if (null != wnd)
		{
			GarvaFen.ALUGUICommon.setLabelTxt (wnd.txtCDTime, _time);           
		}
	}
	
	/// <summary>
	/// 设置详细信息
	/// </summary>
	/// <param name="_details">Details.</param>
	public void setTeamSkillDetails(string _details)
	{	
		if (null != wnd)
		{
			GarvaFen.ALUGUICommon.setLabelTxt (wnd.txtDetails, _details);
		}
	}
}
