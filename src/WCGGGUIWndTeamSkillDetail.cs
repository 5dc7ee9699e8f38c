/*
 * Panel showing a team skill's translated name, icon and description, closed by its close button.
 * The icon sprite wrapper exists only if the mono has an icon. Reset releases its texture and
 * keeps the wrapper, while discard disposes and drops it.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 队伍技能详情
/// </summary>
public class WCGGGUIWndTeamSkillDetail : _AWCCGGGUIBasicSubWnd<
    WCGGGUIMonoTeamSkillDetail>
{
    #region member
    WCGGuiWndSprite _m_wtIconWnd = null;
    #endregion
    #region inner callback
    public WCGGGUIWndTeamSkillDetail( WCGGGUIMonoTeamSkillDetail _wnd ) : base( _wnd )
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    	if( _m_wtIconWnd != null )
		{
			// Only the texture is released, so the wrapper can take a new one on the next
			// setDetail.
			_m_wtIconWnd.discardTexture();
		}
    }

    protected override void _onDiscard()
    {
    	if( _m_wtIconWnd != null )
		{
			_m_wtIconWnd.discard();
		}
		_m_wtIconWnd = null;
    }

    protected override void _onWndInitDone()
    {
		if( null == wnd )
		{
			return;
		}
		
		if( null != wnd.icon )
		{
			_m_wtIconWnd = new WCGGuiWndSprite( wnd.icon );
		}
		
		ALUGUICommon.combineBtnClick( wnd.btnClose, _onClickCloseButton );
        
    }

	
	/// <summary>
	/// 设置队伍技能详细信息
	/// </summary>
	/// <param name="_detail"></param>
	public void setDetail( WCGTeamSkillRefObj _detail)
	{
		// A null skill leaves the previous name, icon and description on screen.
		if( _detail == null )
		{
			return;
		}
		
		ALUGUICommon.setLabelTxt( wnd.txtName, WCGSingleton<WCGTextTranslate>.instance.getLanguage( _detail.name ) );
		
		if( _m_wtIconWnd != null)
		{
			_m_wtIconWnd.setTexture(_detail.skill_icon);
		}
		
		// desc_args are passed as format arguments to the translated description, so the list must
		// be non-null.
		ALUGUICommon.setLabelTxt( wnd.txtDesc, WCGSingleton<WCGTextTranslate>.instance.getLanguage( _detail.desc, _detail.desc_args.ToArray() ) );
	}
    #endregion

	#region gui button callback
	void _onClickCloseButton( GameObject _go )
    {
        hideWnd();
    }
    #endregion
}
