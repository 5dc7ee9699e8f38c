/*
 * Singleton click catcher on the ADDITION layer. At init it binds bkClickGo to _onClickBk, which
 * runs the single action last given to setClickOp. Reset and discard both clear that action, so a
 * caller must set it again after either.
 */
using UnityEngine;
using GarvaFen;

public class WCGPGUIWndTransparentBk : _ATALBasicUIWnd<WCGPGUIMonoTransparentBk>
{
    static private WCGPGUIWndTransparentBk _g_instance = new WCGPGUIWndTransparentBk();
    static public WCGPGUIWndTransparentBk instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGPGUIWndTransparentBk();
            }
            return _g_instance;
        }
    }

	protected WCGPGUIWndTransparentBk()
        : base(EALUIWndLayer.ADDITION)
    {
		// The action starts out null, so clicks do nothing until setClickOp is called.
		_m_dOnBkClick = null;
    }

    protected override string _monoAssetPath
    {
        get { return WCGPGUIMonoTransparentBk.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGPGUIMonoTransparentBk.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGPlatResCore.instance; }
    }



    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
		_m_dOnBkClick = null;
    }

    protected override void _onDiscard()
    {
		_m_dOnBkClick = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.bkClickGo, _onClickBk);
    }

	/// <summary>
	/// Replaces any earlier action rather than adding to it; passing null disables the click.
	/// </summary>
	public void setClickOp(System.Action _clickOp)
	{
		_m_dOnBkClick = _clickOp;
	}

	protected void _onClickBk(GameObject _go)
	{
		// A click with no action set is ignored.
		if (null == _m_dOnBkClick)
		{
			return;
		}

		_m_dOnBkClick();
	}

	protected System.Action _m_dOnBkClick;
}
