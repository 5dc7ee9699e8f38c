/*
 * A singleton window manager that lists the settings main, basic, push, quick-message edit and
 * video windows as its load objects. The instance exists from class load, and the getter recreates
 * it only if it is null.
 */
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// 设置界面WND管理器
/// </summary>
public class WCGGGUISettingsWndMgr : _AALUIWndMgr {
	public WCGGGUISettingsWndMgr() : base(false){
    }
	
	private static WCGGGUISettingsWndMgr _g_instance = new WCGGGUISettingsWndMgr();
    public static WCGGGUISettingsWndMgr instance{ get{ 
            if(_g_instance == null){
                _g_instance = new WCGGGUISettingsWndMgr();
            }

            return _g_instance; 
        } }

    protected override void _getLoadObjList (List<_AALBasicLoadObj> _recList)
	{
        _recList.Add(WCGGGUIWndSettings.instance);
        _recList.Add(WCGGGUIWndSettingsBasic.instance);
        _recList.Add(WCGGGUIWndSettingsPush.instance);
        _recList.Add(WCGGGUIWndEditQuickMessage.instance);
        _recList.Add(WCGGGUIWndSettingsVideo.instance);
    }
}
