/*
 * Announces newly added tasks. The caller passes a list of task ids through setTaskList, which
 * forwards them to a task info grid that is created once the prefab has loaded. If the prefab has
 * no grid part, that list is dropped without notice. Showing, resetting and discarding are passed
 * on to the grid, and both the close and the quit button step the UI queue back one node.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using System.Collections.Generic;

/// <summary>
/// 新任务通告窗口
/// </summary>
public class WCGGGUIWndNewTaskNotice : _AWCGGGUIBasicWnd<WCGGGUIMonoNewTaskNotice>
{
	#region 变量
	private static WCGGGUIWndNewTaskNotice _g_instance = new WCGGGUIWndNewTaskNotice();

	/// <summary>
	/// Null when the prefab has no task grid part, so every use below checks it first.
	/// </summary>
	private WCGGGUIWndTaskInfoGrid m_wTaskGridWnd;
	#endregion

	#region 接口
	protected WCGGGUIWndNewTaskNotice() : base(GarvaFen.EALUIWndLayer.NORMAL) {}

	#region instance
	public static WCGGGUIWndNewTaskNotice instance
	{ 
		get
		{
			if(null == _g_instance)
			{
				_g_instance = new WCGGGUIWndNewTaskNotice();
			}
			return _g_instance;
		}
	}
	#endregion
	#endregion

	#region 重写
	#region _monoAssetPath
	protected override string _monoAssetPath
	{
		get
		{
			return WCGGGUIMonoNewTaskNotice.assetPath;
		}
	}
	#endregion

	#region _monoObjName
	protected override string _monoObjName
	{
		get
		{
			return WCGGGUIMonoNewTaskNotice.objName;
		}
	}
	#endregion

	#region _resourceCore
	protected override GarvaFen.ALResourceCore _resourceCore
	{
		get
		{
			return WCGGameResCore.instance;
		}
	}
	#endregion
	
	#region _onShowWnd
	protected override void _onShowWnd()
	{
		if(m_wTaskGridWnd != null)
			m_wTaskGridWnd.showWnd();
	}
	#endregion
	
	#region _onHideWnd
	protected override void _onHideWnd()
	{
		
	}
	#endregion

	#region _onReset
	protected override void _onReset()
	{
		if(m_wTaskGridWnd != null)
			m_wTaskGridWnd.resetWnd();
	}
	#endregion
	
	#region _onDiscard
	protected override void _onDiscard()
	{
		if(m_wTaskGridWnd != null)
			m_wTaskGridWnd.discard();
		m_wTaskGridWnd = null;
	}
	#endregion
	
	#region _onWndInitDone
	protected override void _onWndInitDone()
	{
		if(null == wnd)
			return;
		
		if(wnd.monoTaskGrid != null)
		{
			m_wTaskGridWnd = new WCGGGUIWndTaskInfoGrid(wnd.monoTaskGrid);
		}
		
		GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseButton);
		GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnQuit, _onClickCloseButton);
	}
	#endregion
	#endregion
	
	#region 方法
	#region setTaskList
	/// <summary>
	/// Does nothing if the grid was not created; call it after the window has finished
	/// initialising.
	/// </summary>
	public void setTaskList(List<long> _taskList)
	{
		if(m_wTaskGridWnd != null)
			m_wTaskGridWnd.setTaskList(_taskList);
	}
	#endregion
	
	#region _onClickCloseButton
	private void _onClickCloseButton(GameObject _go)
	{
		WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
	}
	#endregion
	#endregion
}
