/*
 * Window manager for the login scene, reached through a lazily kept static instance. The base
 * constructor receives true, and _getLoadObjList supplies the seven login window singletons for
 * the base manager's load list, which WCGPUISceneLogin loads on entry and discards on quit.
 */
using System.Collections.Generic;
/// <summary>
/// 登录界面窗口管理器
/// </summary>
public class WCGPGUILoginWndMgr : GarvaFen._AALUIWndMgr
{

    protected WCGPGUILoginWndMgr()
        : base(true)
    {
        ;
    }

    private static WCGPGUILoginWndMgr _g_instance = new WCGPGUILoginWndMgr();

	/// <summary>
    /// 实例化
	/// </summary>
    public static WCGPGUILoginWndMgr instance
    {
		get
        {
			if (null == _g_instance)
            {
                _g_instance = new WCGPGUILoginWndMgr();
            }
			return _g_instance;
		}
	}
	
	
    /// <summary>
    /// 取得加载列表
    /// </summary>
    protected override void _getLoadObjList(List<GarvaFen._AALBasicLoadObj> _recList)
    {
        // A null list is ignored.
        if (null == _recList)
        {
            return;
        }

        _recList.Add(WCGPGUIWndLogin.instance);
        _recList.Add(WCGPGUIWndLoginedSelect.instance);
        _recList.Add(WCGPGUIWndLoginWay.instance);
        _recList.Add(WCGPGUIWndSDKInit.instance);
        _recList.Add(WCGPGUIWndSDKLogin.instance);
        _recList.Add(WCGPGUIWndSDKLogining.instance);
        // Loaded with the others, but WCGPUISceneLogin._refreshView never shows or hides it.
        _recList.Add(WCGPGUIWndNoticeEntranceBar.instance);
    }

}
