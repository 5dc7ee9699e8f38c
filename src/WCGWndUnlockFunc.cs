/*
 * Descriptions:  默认实现解锁功能
 */

using UnityEngine;
using GarvaFen;

/// <summary>
/// Default unlock-function item. When the view changes, a locked function gets a hint showing its
/// unlock level, and a first unlock hands the work to WCGUnlockFuncMgr. A click on the first-show
/// button is also forwarded to the manager.
/// </summary>
public class WCGGGUIWndBaseUnlockFunction : _ATWCGGGUIWndUnlockFuncItem<WCGGGUIMonoBaseUnlockFuncItem> 
{
    public WCGGGUIWndBaseUnlockFunction(WCGGGUIMonoBaseUnlockFuncItem _wnd) : base(_wnd)
    {
        
    }
    public override void _onChgViewDeal(float _delatTime = 0)
    {
		if (wnd != null)
        {
			// In SHOW_LOCK the translated tip is formatted with this function's unlock level.
			// Unlock types other than SHOW_LOCK and FIRST_UNLOCK change nothing here.
			if (_m_eUnlockType == EWCGUnlockType.SHOW_LOCK)
			{
	            ALUGUICommon.setLabelTxt(wnd.waitUnlockShowText, string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*unlock_fuc_ui_tip"), WCGSingleton<WCGUnlockFuncMgr>.instance.getUnlockLevel(_m_eUnlockFuncType)));
			}
			else if (_m_eUnlockType == EWCGUnlockType.FIRST_UNLOCK)
			{
				// The delta time is passed through unchanged.
				WCGSingleton<WCGUnlockFuncMgr>.instance.afterFirstUnlockShowDeal(_m_eUnlockFuncType, _delatTime);
			}
        }
    }
	public override void _onFirstShowBtnClick()
	{
		WCGSingleton<WCGUnlockFuncMgr>.instance.firstClickDown(_m_eUnlockFuncType);
	}
}

/// <summary>
/// Has the same logic as WCGGGUIWndBaseUnlockFunction, but built on the prefab-based unlock item
/// base type.
/// </summary>
public class WCGGGUIWndBaseUnlockFunctionPrefabWnd : _ATWCGGGUIWndUnlockFuncPrefabItem<WCGGGUIMonoBaseUnlockFuncItem> 
{
    public WCGGGUIWndBaseUnlockFunctionPrefabWnd(WCGGGUIMonoBaseUnlockFuncItem _wnd) : base(_wnd)
    {
        
    }
    public override void _onChgViewDeal(float _delatTime = 0)
    {
		if (wnd != null)
        {
			if (_m_eUnlockType == EWCGUnlockType.SHOW_LOCK)
			{
	            ALUGUICommon.setLabelTxt(wnd.waitUnlockShowText, string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*unlock_fuc_ui_tip"), WCGSingleton<WCGUnlockFuncMgr>.instance.getUnlockLevel(_m_eUnlockFuncType)));
			}
			else if (_m_eUnlockType == EWCGUnlockType.FIRST_UNLOCK)
			{
				WCGSingleton<WCGUnlockFuncMgr>.instance.afterFirstUnlockShowDeal(_m_eUnlockFuncType, _delatTime);
			}
        }
    }
	public override void _onFirstShowBtnClick()
	{
		WCGSingleton<WCGUnlockFuncMgr>.instance.firstClickDown(_m_eUnlockFuncType);
	}
}
