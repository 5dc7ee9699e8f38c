/*
 * Shows the detail panel for one task box: its icon, translated name and description, the reward
 * item grid, and which object groups are visible depending on whether the box reward has been
 * received. The base window calls _onWndInitDone once the prefab is loaded, and that step builds
 * the icon and grid helpers; later steps check those helpers for null, because they exist only
 * when the prefab supplies their parts. Callers show the window and feed it a box through
 * setBoxDetail. The close button turns itself off when clicked and is turned back on each time the
 * window is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 宝箱详情窗口
/// </summary>
public class WCGGGUIWndBoxDetail : _AWCGGGUIBasicWnd<WCGGGUIMonoBoxDetail>
{
	#region 变量
	/// <summary>
	/// Created eagerly here; the instance getter below builds a new one only if this field is ever
	/// null.
	/// </summary>
	private static WCGGGUIWndBoxDetail _g_instance = new WCGGGUIWndBoxDetail();
	
	private WCGGuiWndSprite m_wtIconWnd;
	
	private WCGGGUIWndCommonItemGrid m_wRewardGrid;

	private WCGTaskBox m_tbBox;
	#endregion

	#region 接口
	public WCGGGUIWndBoxDetail() : base(GarvaFen.EALUIWndLayer.NORMAL) {}
	
	#region instance
	public static WCGGGUIWndBoxDetail instance
	{ 
		get
		{
			if(null == _g_instance)
			{
				_g_instance = new WCGGGUIWndBoxDetail();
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
			return WCGGGUIMonoBoxDetail.assetPath;
		}
	}
	#endregion
	
	#region _monoObjName
	protected override string _monoObjName
	{
		get
		{
			return WCGGGUIMonoBoxDetail.objName;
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
		if(m_wRewardGrid != null)
			m_wRewardGrid.showWnd();
		if(m_wtIconWnd != null)
			m_wtIconWnd.showWnd();
		ALUGUICommon.setGameObjEnable(wnd.btnClose, true);
	}
	#endregion
	
	#region _onHideWnd
	protected override void _onHideWnd()
	{
		
	}
	#endregion

	#region _onReset
	/// <summary>
	/// Reset drops the icon texture and clears the grid but keeps the helper objects; _onDiscard is
	/// the step that destroys them and nulls the fields.
	/// </summary>
	protected override void _onReset()
	{
		if(m_wtIconWnd != null)
			m_wtIconWnd.discardTexture();
		if(m_wRewardGrid != null)
			m_wRewardGrid.resetWnd();
	}
	#endregion
	
	#region _onDiscard
	protected override void _onDiscard()
	{
		if(m_wtIconWnd != null)
			m_wtIconWnd.discard();
		m_wtIconWnd = null;
		
		if(m_wRewardGrid != null)
			m_wRewardGrid.discard();
		m_wRewardGrid = null;
	}
	#endregion
	
	#region _onWndInitDone
	protected override void _onWndInitDone()
	{
		if(null == wnd)
			return;
		
		if(null != wnd.icon)
			m_wtIconWnd = new WCGGuiWndSprite(wnd.icon);
		
		if(wnd.monoRewardGrid)
			m_wRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.monoRewardGrid);
		
		GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseButton);
	}
	#endregion
	#endregion
	
	#region 方法
	#region setBoxDetail
	/// <summary>
	/// A null box clears the stored box and hides the window without touching the labels. Otherwise
	/// the previous texture and text are overwritten.
	/// </summary>
	public void setBoxDetail(WCGTaskBox _box)
	{
		m_tbBox = _box;
		if(m_tbBox == null)
		{
			hideWnd();
			return;
		}
		
		if(m_wtIconWnd != null)
		{
			m_wtIconWnd.setTexture(m_tbBox.boxRef.icon);
		}
		GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_box.boxRef.name));
		GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtDesc, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_box.boxRef.desc, _box.boxRef.desc_args.ToArray()));
		
		// The two object lists are mirror images. A box in state RECIEVED shows only
		// boxOpenShowList, and any other state shows only boxNotOpenShowList.
		if(wnd.boxNotOpenShowList != null)
		{
			for(int i=0;i<wnd.boxNotOpenShowList.Count;i++)
				GarvaFen.ALUGUICommon.setGameObjEnable(wnd.boxNotOpenShowList[i], _box.state != EWCGTaskState.RECIEVED);
		}
		if(wnd.boxOpenShowList != null)
		{
			for(int i=0;i<wnd.boxOpenShowList.Count;i++)
				GarvaFen.ALUGUICommon.setGameObjEnable(wnd.boxOpenShowList[i], _box.state == EWCGTaskState.RECIEVED);
		}
		// 物体图标
		if(m_wRewardGrid != null)
		{
			m_wRewardGrid.setItemList(true, _box.itemList.ToArray());
		}
	}
	#endregion
	
	#region _onClickCloseButton
	private void _onClickCloseButton(GameObject _go)
	{
		// Disabling the button first stops repeated clicks from triggering more rollbacks;
		// _onShowWnd enables it again.
		ALUGUICommon.setGameObjEnable(wnd.btnClose, false);
		WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
	}
	#endregion
	#endregion
}
