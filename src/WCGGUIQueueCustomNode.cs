/*
 * Shows a window chosen by asset path and object name as an addition node on the main stage. The
 * constructor stores the queue flags and the window identifiers, and the flag properties return
 * them to the queue. EnterNode asks the custom window manager to show the window, and QuitNode
 * passes the stored result back to hideWnd, so QuitNode depends on EnterNode having run first.
 */
using UnityEngine;

/// <summary>
/// 通用界面节点,供脚本使用
/// </summary>
public class WCGGUIQueueCustomNode : WCGUIQueueBaseNode
{
	/// <summary>
	/// Null until a showWnd call in EnterNode returns; QuitNode hides whatever is stored here.
	/// </summary>
	private WCGGGUIWndCustom	_m_wWnd	= null;

    private bool                _m_bIsCanRollBackQuit = false;
    private bool                _m_bNeedAutoRemove = false;
    private bool     _m_bIsDoLastNodeEnter = false;

	private string	_m_sAssetPath;
	private string	_m_sObjName;

	public WCGGUIQueueCustomNode( bool _isCanRollBackQuit, bool _needAutoRemove, bool _isDoLastNodeEnter, string _monoAssetPath, string _monoObjName )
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
		// As the main view node, it enters the main stage first and shows the window from the init
		// delegate, after the main scene switches to the empty view; otherwise it shows the window
		// at once.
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
