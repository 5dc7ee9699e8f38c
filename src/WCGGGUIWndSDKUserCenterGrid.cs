/*
 * A grid container that turns the SDK data manager's user-center message list into one clickable
 * row per message. refreshGrid clears all rows, then adds a row for each string in list order and
 * passes the row its list index so a click can refer back to the same entry. Each row is created
 * by _createItemWnd, which wraps the row's mono.
 */
using GarvaFen;

//------------------------------------------------------------------------
// 文件作用：
//      玩家SDK中心grid
//------------------------------------------------------------------------
public class WCGGGUIWndSDKUserCenterGrid :
    _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoSDKUserCenterGridItem,
                                  WCGGGUIMonoSDKUserCenterGrid,
                                  WCGGGUIWndSDKUserCenterGridItem>
{
    #region 构造&析构

    public WCGGGUIWndSDKUserCenterGrid(WCGGGUIMonoSDKUserCenterGrid _containerMono)
        : base(_containerMono)
    {

    }
    #endregion

    #region 公共函数

    protected override WCGGGUIWndSDKUserCenterGridItem _createItemWnd(WCGGGUIMonoSDKUserCenterGridItem _itemMono)
    {
        return new WCGGGUIWndSDKUserCenterGridItem(_itemMono);
    }

    protected override void _onDiscard()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {

    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onWndInitDone()
    {

    }

    public void refreshGrid()
    {
        clearAll();

        WCGGGUIWndSDKUserCenterGridItem _tItem = null;

        System.Collections.Generic.List<string> _msgList = WCGSingleton<WCGSDKDataMgr>.instance.sdkUserCenterMsgList;

        // Index i is stored by the row. An empty message still gets a row, but refreshItem leaves
        // that row's label and index unset.
        for (int i = 0; i < _msgList.Count; i++)
        {
            _tItem = addItemWnd();
            _tItem.refreshItem(i, _msgList[i]);
        }
    }

    #endregion
}
