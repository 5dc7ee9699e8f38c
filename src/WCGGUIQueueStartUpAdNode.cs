/*
 * Shows a startup advertisement window as an addition node on the main stage. The constructor
 * flags are returned by the queue properties, and EnterNode shows the window either at once or
 * after the main stage initializes. QuitNode hides the window and then asks the startup ad manager
 * to refresh all ads.
 */
using UnityEngine;

/// <summary>
/// 通用界面节点,供启动广告使用
/// </summary>
public class WCGGUIQueueStartUpAdNode : WCGUIQueueBaseNode
{
	/// <summary>
	/// Null until EnterNode's showWnd call returns; QuitNode hides whatever is stored here, even if
	/// it is still null.
	/// </summary>
	private WCGGGUIWndCustom	_m_wWnd	= null;

	private bool                _m_bIsCanRollBackQuit = false;
	private bool                _m_bNeedAutoRemove = false;
	private bool     _m_bIsDoLastNodeEnter = false;

	private string	_m_sAssetPath;
	private string	_m_sObjName;

	public WCGGUIQueueStartUpAdNode( bool _isCanRollBackQuit, bool _needAutoRemove, bool _isDoLastNodeEnter, string _monoAssetPath, string _monoObjName )
		:	
		base(EWCGUIQueueStageType.MAIN,
			EWCGUIQueueNodeType.ADDITION)
	{
		_m_bIsCanRollBackQuit	            = _isCanRollBackQuit;
		_m_bNeedAutoRemove                  = _needAutoRemove;
		_m_bIsDoLastNodeEnter               = _isDoLastNodeEnter;
		_m_sAssetPath	                    = _monoAssetPath;
		_m_sObjName		                    = _monoObjName;
	}

	public override bool    IsCanRollBackQuit
	{
		get { return _m_bIsCanRollBackQuit;	}
	}

	public override bool    NeedAutoRemove
	{
		get { return _m_bNeedAutoRemove;	}
	}

	public override bool NeedEnterLastNode
	{
		get { return _m_bIsDoLastNodeEnter; }
	}

	public override bool    isEnable
	{
		get { return true; }
	}

	public override void EnterNode()
	{
		// As the main view node, the show waits for the main stage's init delegate, so the main
		// scene is first put on the empty view; otherwise the window is shown immediately.
		if( IsMainViewNode )
		{
			WCGGStageMain.instance.enterStage();
			WCGGStageMain.instance.regInitDelegate( delegate
				() {
					_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterView( EWCGUIViewType.EMPTY );
					_m_wWnd	= WCGGGUICustomWndMgr.instance.showWnd( _m_sAssetPath, _m_sObjName );
				} );
		}
		else
		{
			_m_wWnd	= WCGGGUICustomWndMgr.instance.showWnd( _m_sAssetPath, _m_sObjName );
		}

	}

	public override void QuitNode()
	{
		WCGGGUICustomWndMgr.instance.hideWnd( _m_wWnd );

		//待启动广告界面全部退出后再刷新下一轮启动广告
        WCGSingleton<WCGStartUpAdMgr>.instance.refreshAllAD();
	}

	public override void onRollBackQuit()
	{}

	public override void onCloseQuit()
	{}

	public override WCGUIQueueBaseNode makeParentNode()
	{
		return WCGGUIWndQueueMainNode.instance;
	}

}
