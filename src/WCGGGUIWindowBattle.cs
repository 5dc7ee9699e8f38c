/*
 * Builds the UI wrappers for several screens: live-match grids showing camp scores, players and
 * their actors, a reusable player icon, the system notice window with its tab list and text or
 * image content, and the PVE chapter selection window. Each wrapper wraps a mono view and follows
 * the base window lifecycle hooks: it creates child wrappers in _onWndInitDone, releases them in
 * _onDiscard and clears data in _onReset. The grid containers keep a list of item windows and sync
 * it to incoming data by reusing items by index, adding new ones with addItemWnd and trimming the
 * surplus from the end. Notice tabs report selection through the ON_SELECT_NOTICE message. The PVE
 * window redraws when the PVE manager raises PVEFightChaperChg.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;

using GarvaFen;

/// <summary>
/// 直播信息演员参视图
/// </summary>
public class WCGGGUIWndLivePlayerInfoActorGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoLivePlayerInfoActorGridItem, WCGGGUIMonoLivePlayerInfoActorGrid, WCGGGUIWndLivePlayerInfoActorGridItem>
{
    /// <summary>
    /// initGrid replaces this with the caller's list instance, so the list created in
    /// _onWndInitDone is only used until the first call.
    /// </summary>
    private List<WCGTeamMemberLineUpActorInfo> _m_lTeamMemberLineUpActorInfoList = null;
    /// <summary>
    /// Scratch fields reused by initGrid for the current entry and the newly added item; they keep
    /// their last values after the call.
    /// </summary>
    private WCGTeamMemberLineUpActorInfo _m_dActorInfo = null;
    private WCGGGUIWndLivePlayerInfoActorGridItem _m_wTempGridItem = null;

    /// <summary>
    /// Item windows in display order; item i shows entry i as long as no addItemWnd call returned
    /// null.
    /// </summary>
    private List<WCGGGUIWndLivePlayerInfoActorGridItem> _m_lPlayerInfoActorItemList = null;

    public WCGGGUIWndLivePlayerInfoActorGrid(WCGGGUIMonoLivePlayerInfoActorGrid _containerMono)
        : base(_containerMono) { }

    protected override WCGGGUIWndLivePlayerInfoActorGridItem _createItemWnd(
        WCGGGUIMonoLivePlayerInfoActorGridItem _itemMono)
    {
        return new WCGGGUIWndLivePlayerInfoActorGridItem(_itemMono);
    }

    protected override void _onShowWnd()
    { }

    protected override void _onHideWnd()
    { }

    /// <summary>
    /// Empties both lists, so the next initGrid finds no items to reuse and calls addItemWnd for
    /// every entry.
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_lTeamMemberLineUpActorInfoList)
        {
            _m_lTeamMemberLineUpActorInfoList.Clear();
        }
        if (null != _m_lPlayerInfoActorItemList)
        {
            _m_lPlayerInfoActorItemList.Clear();
        }
    }

    /// <summary>
    /// Clears the lists and then drops them, so this object no longer references any data or item
    /// windows.
    /// </summary>
    protected override void _onDiscard()
    {
        if (null != _m_lTeamMemberLineUpActorInfoList)
        {
            _m_lTeamMemberLineUpActorInfoList.Clear();
        }
        _m_lTeamMemberLineUpActorInfoList = null;
        if (null != _m_lPlayerInfoActorItemList)
        {
            _m_lPlayerInfoActorItemList.Clear();
        }
        _m_lPlayerInfoActorItemList = null;
    }

    /// <summary>
    /// The lists are only created here, so initGrid depends on this hook having run; before it, the
    /// item list is null.
    /// </summary>
    protected override void _onWndInitDone()
    {
        _m_lTeamMemberLineUpActorInfoList = new List<WCGTeamMemberLineUpActorInfo>();
        _m_lPlayerInfoActorItemList = new List<WCGGGUIWndLivePlayerInfoActorGridItem>();
    }

    #region SubWndContainer Data Control
    /// <summary>
    /// Syncs item windows to _actorList. Entry i reuses item i if it exists, otherwise a new item
    /// is added. Afterwards, items beyond the list length are removed from the end. A null argument
    /// leaves everything unchanged.
    /// </summary>
    public void initGrid(List<WCGTeamMemberLineUpActorInfo> _actorList)
    {
        if (null == _actorList)
        {
            return;
        }
        _m_lTeamMemberLineUpActorInfoList = _actorList;
        for (int i = 0; i < _m_lTeamMemberLineUpActorInfoList.Count; i++)
        {
            _m_dActorInfo = _m_lTeamMemberLineUpActorInfoList[i];
            // A null entry ends the call at once: later entries are not shown and the trimming
            // loop below does not run.
            if (null == _m_dActorInfo)
            {
                return;
            }
            // Count >= i + 1 means item i already exists; with 2 items, i = 0 and i = 1 reuse
            // items and i = 2 adds one.
            if (_m_lPlayerInfoActorItemList.Count >= i + 1)
            {
                _m_lPlayerInfoActorItemList[i].init(_m_dActorInfo);
            }
            else
            {
                _m_wTempGridItem = addItemWnd();
                // If addItemWnd returns null, the entry gets no item and the list stays one
                // shorter.
                if (null != _m_wTempGridItem)
                {
                    _m_wTempGridItem.init(_m_dActorInfo);
                    _m_lPlayerInfoActorItemList.Add(_m_wTempGridItem);
                }
            }
        }
        // Counts down from the item count to the data count, removing the last item each time.
        // With 5 items and 3 actors, indices 4 and then 3 are removed, so j - 1 is always the
        // current last index.
        for (int j = _m_lPlayerInfoActorItemList.Count; j > _actorList.Count; j--)
        {
            removeItemWnd(_m_lPlayerInfoActorItemList[j - 1]);
            _m_lPlayerInfoActorItemList.RemoveAt(j - 1);
        }
    }
    #endregion SubWndContainer Data Control
}
/// <summary>
/// 直播信息演员参视图
/// </summary>
public class WCGGGUIWndLivePlayerInfoActorGridItem : _ATALBasicUISubWnd<WCGGGUIMonoLivePlayerInfoActorGridItem>
{
    /// <summary>
    /// Texture wrapper for imgArms; it stays null when the mono has no imgArms, and init then skips
    /// the icon.
    /// </summary>
    private WCGGuiWndTexture _m_wImgTextureWnd = null;

    public WCGGGUIWndLivePlayerInfoActorGridItem(WCGGGUIMonoLivePlayerInfoActorGridItem _wnd)
        : base(_wnd) { }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    { }

    /// <summary>
    /// Discards the wrapper's content but keeps the field; it is only set to null in _onDiscard.
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_wImgTextureWnd)
        {
            _m_wImgTextureWnd.discard();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wImgTextureWnd)
        {
            _m_wImgTextureWnd.discard();
        }
        _m_wImgTextureWnd = null;
    }

    protected override void _onWndInitDone()
    {
        if (wnd.imgArms != null)
        {
            _m_wImgTextureWnd = new WCGGuiWndTexture(wnd.imgArms);
        }
    }

    /// <summary>
    /// Shows the actor icon from ActorRefObj and a localized level text from WCGLanguageSqlite with
    /// Level as its argument. A null info returns early and leaves the previous display.
    /// </summary>
    public void init(WCGTeamMemberLineUpActorInfo _actorInfo)
    {
        if (_actorInfo == null)
        {
            return;
        }
        if (_m_wImgTextureWnd != null)
        {
            _m_wImgTextureWnd.setTexture(_actorInfo.ActorRefObj.icon);
        }
        ALUGUICommon.setLabelTxt(wnd.levelText, WCGLanguageSqlite.instance.getLanguage(@"#*Level", _actorInfo.Level));
    }
}
/// <summary>
/// 直播信息阵容信息
/// </summary>
public class WCGGGUIWndLivePlayerInfoGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoLivePlayerInfo, WCGGGUIMonoLivePlayerInfoGrid, WCGGGUIWndLivePlayerInfo>
{
    /// <summary>
    /// Item windows for the camp's players in display order, reused by index across initGrid calls.
    /// </summary>
    private List<WCGGGUIWndLivePlayerInfo> _m_lLivePlayerInfoList = null;
    /// <summary>
    /// Scratch fields for the current entry and the newly added window; they keep their last values
    /// after the call.
    /// </summary>
    private WCGLivePlayerInfo _m_dTempLivePlayerInfo = null;
    private WCGGGUIWndLivePlayerInfo _m_wTempLivePlayerInfoWnd = null;

    public WCGGGUIWndLivePlayerInfoGrid(WCGGGUIMonoLivePlayerInfoGrid _containerMono)
        : base(_containerMono) { }

    protected override WCGGGUIWndLivePlayerInfo _createItemWnd(WCGGGUIMonoLivePlayerInfo _itemMono)
    {
        return new WCGGGUIWndLivePlayerInfo(_itemMono);
    }

    protected override void _onShowWnd()
    { }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    {
        if (null != _m_lLivePlayerInfoList)
        {
            _m_lLivePlayerInfoList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_lLivePlayerInfoList)
        {
            _m_lLivePlayerInfoList.Clear();
        }
        _m_lLivePlayerInfoList = null;
    }

    protected override void _onWndInitDone()
    {
        _m_lLivePlayerInfoList = new List<WCGGGUIWndLivePlayerInfo>();
    }

    #region SubWndContainer Data Control
    /// <summary>
    /// Writes the camp score, then syncs one item window per player entry, as the actor grid does,
    /// except that null entries are skipped instead of ending the call. Only the score changes when
    /// CampPlayerInfo is null or the item list has not been created yet.
    /// </summary>
    public void initGrid(WCGLiveCampInfo _campInfo)
    {
        if (null == _campInfo)
        {
            return;
        }
        ALUGUICommon.setLabelTxt(wnd.ScoreText, _campInfo.CampScore);
        if (null != _campInfo.CampPlayerInfo && null != _m_lLivePlayerInfoList)
        {
            for (int i = 0; i < _campInfo.CampPlayerInfo.Count; i++)
            {
                _m_dTempLivePlayerInfo = _campInfo.CampPlayerInfo[i];
                if (null == _m_dTempLivePlayerInfo)
                {
                    continue;
                }
                // Reuse applies when item i exists. Skipped nulls shift the mapping: with entries
                // A, null, B and no items, A gets item 0 and B gets item 1.
                if (_m_lLivePlayerInfoList.Count >= i + 1)
                {
                    _m_lLivePlayerInfoList[i].init(_m_dTempLivePlayerInfo);
                }
                else
                {
                    _m_wTempLivePlayerInfoWnd = addItemWnd();
                    if (null != _m_wTempLivePlayerInfoWnd)
                    {
                        _m_wTempLivePlayerInfoWnd.init(_m_dTempLivePlayerInfo);
                        _m_lLivePlayerInfoList.Add(_m_wTempLivePlayerInfoWnd);
                    }
                }
            }
            // Trims items from the end until the item count is at most the entry count. Null
            // entries still count, so in the A, null, B example nothing is removed.
            for (int i = _m_lLivePlayerInfoList.Count; i > _campInfo.CampPlayerInfo.Count; i--)
            {
                removeItemWnd(_m_lLivePlayerInfoList[i - 1]);
                _m_lLivePlayerInfoList.RemoveAt(i - 1);
            }
        }
    }

    #endregion SubWndContainer Data Control
}
/// <summary>
/// 直播信息
/// </summary>
public class WCGGGUIWndLivesGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoLiveGridItem, WCGGGUIMonoLivesGrid, WCGGGUIWndLiveGridItem>
{
    /// <summary>
    /// Scratch fields for the current entry and its new item window.
    /// </summary>
    private WCGLiveInfo _m_dTempLiveInfo = null;
    private WCGGGUIWndLiveGridItem _m_wTempLiveGridItem = null;

    public WCGGGUIWndLivesGrid(WCGGGUIMonoLivesGrid _containerMono)
        : base(_containerMono) { }

    protected override WCGGGUIWndLiveGridItem _createItemWnd(WCGGGUIMonoLiveGridItem _itemMono)
    {
        return new WCGGGUIWndLiveGridItem(_itemMono);
    }

    protected override void _onShowWnd()
    { }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    { }

    protected override void _onDiscard()
    { }

    protected override void _onWndInitDone()
    { }

    #region SubWndContainer Data Control
    /// <summary>
    /// Adds one new item per non-null entry on every call and never reuses or removes items here,
    /// so two calls with 3 entries each add 6 items in all.
    /// </summary>
    public void initGrid(List<WCGLiveInfo> _liveInfoList)
    {
        if (null == _liveInfoList)
        {
            return;
        }
        for (int i = 0; i < _liveInfoList.Count; i++)
        {
            _m_dTempLiveInfo = _liveInfoList[i];
            if (null == _m_dTempLiveInfo)
            {
                continue;
            }
            _m_wTempLiveGridItem = addItemWnd();
            if (null != _m_wTempLiveGridItem)
            {
                _m_wTempLiveGridItem.init(_m_dTempLiveInfo);
            }
        }
    }

    #endregion SubWndContainer Data Control
}
/// <summary>
/// 玩家头像
/// </summary>
public class WCGGGUIWndPlayerIcon : _ATALBasicUISubWnd<WCGGGUIMonoPlayerIcon>
{
    /// <summary>
    /// Texture wrapper for imgIcon; it is null when the mono has none, and both setPlayerIcon
    /// overloads then only set the labels.
    /// </summary>
    private WCGGuiWndTexture _m_wtIconWnd = null;

    /// <summary>
    /// When set, a click calls it instead of opening the player info detail.
    /// </summary>
    public System.Action onClickPlayerIcon;

    public WCGGGUIWndPlayerIcon(WCGGGUIMonoPlayerIcon _wnd)
        : base(_wnd) { }

    protected override void _onShowWnd()
    { }

    protected override void _onHideWnd()
    { }

    /// <summary>
    /// Reset only discards the loaded texture and keeps the wrapper for reuse; _onDiscard discards
    /// the wrapper itself and drops it.
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_wtIconWnd)
        {
            _m_wtIconWnd.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wtIconWnd != null)
        {
            _m_wtIconWnd.discard();
        }
        _m_wtIconWnd = null;
    }

    /// <summary>
    /// The click handler is bound once here. Because onClickPlayerIcon is read at click time, it
    /// can be assigned or changed after init.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (null != wnd.imgIcon)
        {
            _m_wtIconWnd = new WCGGuiWndTexture(wnd.imgIcon);
        }
        // 按钮点击事件
        ALUGUICommon.combineBtnClick(wnd.IconBtn, _showPlayerInfoDetail);
    }

    #region Player Icon
    /// <summary>
    /// 玩家头像标识
    /// </summary>
    public void setPlayerIcon(
        WCGGTextureIndex _textureIndex,
        string _playerName,
        string _idStr)
    {
        if (null != _m_wtIconWnd)
        {
            _m_wtIconWnd.setTexture(_textureIndex);
        }

        ALUGUICommon.setLabelTxt(wnd.txtName, _playerName);

        //玩家ID
        if (string.IsNullOrEmpty(_idStr))
        {
            // A null or empty _idStr blanks the label rather than showing the bare ID: prefix.
            ALUGUICommon.setLabelTxt(wnd.txtId, string.Empty);
        }
        else
        {
            // For example, _idStr 1024 shows ID:1024.
            ALUGUICommon.setLabelTxt(wnd.txtId, string.Format(@"ID:{0}", _idStr));
        }
    }
    /// <summary>
    /// 玩家头像标识
    /// </summary>
    public void setPlayerIcon(
        WCGPlayerInfo _playerInfo)
    {
        // Ignores a null info. Unlike the string overload, it always formats the ID label, here
        // from UID.
        if (null == _playerInfo)
        {
            return;
        }
        if (null != _m_wtIconWnd)
        {
            _m_wtIconWnd.setTexture(_playerInfo.CurIcon);
        }
        ALUGUICommon.setLabelTxt(wnd.txtName, _playerInfo.PlayerName);
        ALUGUICommon.setLabelTxt(wnd.txtId, string.Format(@"ID:{0}", _playerInfo.UID));
    }
    #endregion Player Icon

    /// <summary>
    /// 按钮点击
    /// </summary>
    private void _showPlayerInfoDetail(GameObject _go)
    {
        // A set callback replaces the default action; the return keeps both from running.
        if (null != onClickPlayerIcon)
        {
            onClickPlayerIcon();
            return;
        }
        WCGSingleton<WCGPlayerMgr>.instance.showPlayerInfoDetail();
    }
}






/// <summary>
/// 系统公告
/// </summary>
public class WCGGGUIWndNotice : _ATALBasicUIWnd<WCGGGUIMonoNotice>
{
    /// <summary>
    /// Child wrappers are created in _onWndInitDone only when their monos exist, so every use below
    /// is null-checked.
    /// </summary>
    private WCGGGUIWndNoticeTabGrid _m_wNoticeTabGrid = null;
    private WCGGGUIWndNoticeInfo _m_wNoticeInfoWnd = null;

    /// <summary>
    /// The list passed to OpenNotice, kept by reference and handed to the tab grid on each show.
    /// </summary>
    private List<NoticeInfo> _m_lNoticeList = null;

    #region Init Wnd
    // 成员变量
    private static WCGGGUIWndNotice _g_instance = new WCGGGUIWndNotice();

    /// <summary>
    /// 唯一实例
    /// </summary>
    public static WCGGGUIWndNotice instance
    {
        get
        {
            // The static initializer already fills the field; this only rebuilds the instance if
            // the field becomes null.
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndNotice();
            }
            return _g_instance;
        }
    }

    /// <summary>
    /// The constructor is protected, so other code reaches the window only through instance; it
    /// sits on the ADDITION layer.
    /// </summary>
    protected WCGGGUIWndNotice() : base(EALUIWndLayer.ADDITION) { }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoNotice.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoNotice.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    /// <summary>
    /// Registers the notice-selection handler on every show, and _onHideWnd unregisters it, so the
    /// pair must stay balanced. The tab grid is then shown and refreshed with the list given to
    /// OpenNotice.
    /// </summary>
    protected override void _onShowWnd()
    {
        WinMsg.RegisterMsg(WinMsgType.ON_SELECT_NOTICE, _onSelectNotice);
        if (null != _m_wNoticeTabGrid)
        {
            _m_wNoticeTabGrid.showWnd();
            _m_wNoticeTabGrid.refreshWindow(_m_lNoticeList);
        }
        if (null != _m_wNoticeInfoWnd)
        {
            _m_wNoticeInfoWnd.showWnd();
        }
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_SELECT_NOTICE, _onSelectNotice);
    }

    /// <summary>
    /// Resets both children and clears the stored list; Clear acts on the same list object that was
    /// passed to OpenNotice.
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_wNoticeTabGrid)
        {
            _m_wNoticeTabGrid.resetWnd();
        }
        if (null != _m_wNoticeInfoWnd)
        {
            _m_wNoticeInfoWnd.resetWnd();
        }
        if (null != _m_lNoticeList)
        {
            _m_lNoticeList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wNoticeTabGrid)
        {
            _m_wNoticeTabGrid.discard();
        }
        _m_wNoticeTabGrid = null;
        if (null != _m_wNoticeInfoWnd)
        {
            _m_wNoticeInfoWnd.discard();
        }
        _m_wNoticeInfoWnd = null;
        if (null != _m_lNoticeList)
        {
            _m_lNoticeList.Clear();
        }
    }

    /// <summary>
    /// Returns early without a mono, which leaves both child wrappers null and the close button
    /// unbound.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        if (null != wnd.monoTabGrid)
        {
            _m_wNoticeTabGrid = new WCGGGUIWndNoticeTabGrid(wnd.monoTabGrid);
        }
        if (null != wnd.monoNoticeInfo)
        {
            _m_wNoticeInfoWnd = new WCGGGUIWndNoticeInfo(wnd.monoNoticeInfo);
        }
    }
    #endregion Init Wnd

    #region Button CallBack
    /// <summary>
    /// _onShowWnd reads _m_lNoticeList, so the list is assigned before showWnd is called.
    /// </summary>
    public void OpenNotice(List<NoticeInfo> _list)
    {
        _m_lNoticeList = _list;
        showWnd();
    }

    /// <summary>
    /// Closing goes through the notice addition scene's quitScene rather than hiding this window
    /// directly.
    /// </summary>
    private void _onClickCloseBtn(GameObject _go)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneNotice>.instance.quitScene();
    }

    private void _onSelectNotice(params object[] _objs)
    {
    }
    #endregion Button CallBack
}
/// <summary>
/// 系统公告 - 公告内容
/// </summary>
public class WCGGGUIWndNoticeInfo : _ATALBasicUISubWnd<WCGGGUIMonoNoticeInfo>
{
    private WWW www;

    public WCGGGUIWndNoticeInfo(WCGGGUIMonoNoticeInfo _wnd) : base(_wnd) { }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    { }

    /// <summary>
    /// Disposes any stored request and destroys the texture assigned to imageContent, so a
    /// downloaded texture does not outlive the window.
    /// </summary>
    protected override void _onDiscard()
    {
        if (null != www)
        {
            www.Dispose();
        }
        www = null;
        if (null != wnd.imageContent.texture)
        {
            GameObject.Destroy(wnd.imageContent.texture);
            wnd.imageContent.texture = null;
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
    }

    public void setNoticeSubject(string _subject)
    {
        ALUGUICommon.setLabelTxt(wnd.txtTitle, _subject);
    }

    /// <summary>
    /// Switches panels by contentType. TEXT shows content as text; IMAGE treats content as a URL
    /// and loads it in a coroutine started on the mono. Null content and any other type change
    /// nothing.
    /// </summary>
    public void setNoticeContent(NoticeSubContent _subContent)
    {
        if (_subContent == null)
        {
            return;
        }
        if (_subContent.contentType == EWCGNoticeContentType.TEXT)
        {
            ALUGUICommon.setGameObjEnable(wnd.textContentGo, true);
            ALUGUICommon.setGameObjEnable(wnd.imageContentGo, false);

            ALUGUICommon.setLabelTxt(wnd.txtContent, _subContent.content);
        }
        else if (_subContent.contentType == EWCGNoticeContentType.IMAGE)
        {
            ALUGUICommon.setGameObjEnable(wnd.textContentGo, false);
            ALUGUICommon.setGameObjEnable(wnd.imageContentGo, true);

            wnd.StartCoroutine(_loadNoticePicture(_subContent.content));
        }
    }

    /// <summary>
    /// Yields until the request finishes. On an error or a missing texture, the image keeps
    /// whatever it showed before.
    /// </summary>
    IEnumerator _loadNoticePicture(string _url)
    {
        WWW www = new WWW(_url);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            yield break;
        }
        if (www.texture != null)
        {
            wnd.imageContent.texture = www.texture;
        }
    }
}

// 系统公告 - 页签列表
public class WCGGGUIWndNoticeTabGrid : _ATALUGUISubWndBasicContainer
    <WCGGGUIMonoNoticeTabItem, WCGGGUIMonoNoticeTabGrid, WCGGGUIWndNoticeTabItem>
{
    /// <summary>
    /// Tab items in display order, reused by index across refreshes.
    /// </summary>
    private List<WCGGGUIWndNoticeTabItem> _m_lTabItemList = null;

    /// <summary>
    /// The currently selected tab; it is null until the first selection, and setSelectTab compares
    /// against it to skip reselecting.
    /// </summary>
    private WCGGGUIWndNoticeTabItem _m_wSelectTab = null;

    private List<NoticeInfo> _m_lNoticeList = null;
    /// <summary>
    /// Reset to 0 on show and on each new selection.
    /// </summary>
    private int _m_iContentIndex = 0;

    public WCGGGUIWndNoticeTabGrid(WCGGGUIMonoNoticeTabGrid _containerMono)
        : base(_containerMono)
    {
    }

    protected override WCGGGUIWndNoticeTabItem _createItemWnd(WCGGGUIMonoNoticeTabItem _itemMono)
    {
        return new WCGGGUIWndNoticeTabItem(_itemMono);
    }

    protected override void _onShowWnd()
    {
        _m_iContentIndex = 0;
    }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    {
        if (null != _m_lTabItemList)
        {
            _m_lTabItemList.Clear();
        }
        if (null != _m_lNoticeList)
        {
            _m_lNoticeList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_lTabItemList)
        {
            _m_lTabItemList.Clear();
        }
        _m_lTabItemList = null;
        if (null != _m_lNoticeList)
        {
            _m_lNoticeList.Clear();
        }
        _m_lNoticeList = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        _m_lTabItemList = new List<WCGGGUIWndNoticeTabItem>();
        _m_lNoticeList = new List<NoticeInfo>();
    }

    #region SubWndContainer Data Control
    /// <summary>
    /// Rebuilds the tabs from _noticeList, then makes sure a selection is announced. With no
    /// selected tab, the first tab's clickSelectButton is used. Otherwise ON_SELECT_NOTICE is sent
    /// again for the current tab, so listeners get its notice after a refresh.
    /// </summary>
    public void refreshWindow(List<NoticeInfo> _noticeList)
    {
        _m_lNoticeList = _noticeList;
        setTabList(_noticeList);
        if (null == _m_wSelectTab && _m_lTabItemList.Count > 0)
        {
            _m_lTabItemList[0].clickSelectButton();
        }
        else if (_m_wSelectTab != null)
        {
            WinMsg.SendMsg(WinMsgType.ON_SELECT_NOTICE, _m_wSelectTab.noticeInfo);
        }
    }
    /// <summary>
    /// Fills tab items from non-null notices, reusing item i or adding a new one, and counts the
    /// filled items in _temp. Items from index _temp onward are then removed from the end; 3
    /// notices and 5 tabs give _temp 3, removing tabs 4 and 3.
    /// </summary>
    private void setTabList(List<NoticeInfo> _noticeList)
    {
        WCGGGUIWndNoticeTabItem _item = null;
        NoticeInfo _info = null;
        int _temp = 0;
        for (int i = 0; i < _noticeList.Count; i++)
        {
            _info = _noticeList[i];
            if (null == _info)
            {
                continue;
            }
            if (i >= _m_lTabItemList.Count)
            {
                _item = addItemWnd();
                if (null == _item)
                {
                    continue;
                }
                _m_lTabItemList.Add(_item);
            }
            else
            {
                _item = _m_lTabItemList[i];
            }
            _item.setTabItem(_info);
            _item.clickSelectDelegate += _onClickNoticeTab;
            _temp++;
        }
        for (int _i = _m_lTabItemList.Count - 1; _i >= _temp; _i--)
        {
            _item = _m_lTabItemList[_i];
            removeItemWnd(_item);
            _m_lTabItemList.Remove(_item);
        }
    }
    /// <summary>
    /// Ignores null and the already selected tab, so repeated clicks do not send the message again.
    /// Otherwise it moves the selected state, resets the content index and broadcasts the tab's
    /// notice.
    /// </summary>
    private void setSelectTab(WCGGGUIWndNoticeTabItem _tabItem)
    {
        if (null == _tabItem || _m_wSelectTab == _tabItem)
        {
            return;
        }
        if (null != _m_wSelectTab)
        {
            _m_wSelectTab.setSelected(false);
        }
        _m_wSelectTab = _tabItem;
        _m_iContentIndex = 0;
        if (null != _m_wSelectTab)
        {
            _m_wSelectTab.setSelected(true);
            WinMsg.SendMsg(WinMsgType.ON_SELECT_NOTICE, _m_wSelectTab.noticeInfo);
        }
    }
    #endregion SubWndContainer Data Control

    protected void _onClickNoticeTab(WCGGGUIWndNoticeTabItem _tabItem)
    {
        if (null == _tabItem)
        {
            return;
        }
        setSelectTab(_tabItem);
    }
}

/// <summary>
/// 系统公告 - 页签视图
/// </summary>
public class WCGGGUIWndNoticeTabItem : _ATWCGGGUIWndToggleItem
    <WCGGGUIMonoNoticeTabItem>
{
    /// <summary>
    /// Set by setTabItem and exposed as noticeInfo; a null argument there keeps the previous
    /// notice.
    /// </summary>
    private NoticeInfo _m_niNotice;

    public NoticeInfo noticeInfo
    {
        get
        {
            return _m_niNotice;
        }
    }

    public System.Action<WCGGGUIWndNoticeTabItem> clickSelectDelegate;

    public WCGGGUIWndNoticeTabItem(WCGGGUIMonoNoticeTabItem _wnd) : base(_wnd) { }

    /// <summary>
    /// Runs the base discard first, then clears the notice and the click callback so the grid's
    /// handler is no longer referenced.
    /// </summary>
    protected override void _onDiscard()
    {
        base._onDiscard();

        _m_niNotice = null;
        clickSelectDelegate = null;
    }
    /// <summary>
    /// Forwards the click to whoever set clickSelectDelegate, the grid's _onClickNoticeTab in this
    /// code; with no handler, the click does nothing here.
    /// </summary>
    protected override void _onClickSelectButton(GameObject _go)
    {
        if (null != clickSelectDelegate)
        {
            clickSelectDelegate(this);
        }
    }

    public void setTabItem(NoticeInfo _notice)
    {
        if (null == _notice)
        {
            return;
        }
        _m_niNotice = _notice;
        ALUGUICommon.setLabelTxt(wnd.txtTabName, _notice.title);
    }
}
/// <summary>
/// PVE关卡选择界面
/// </summary>
public class WCGGGUIWndPVEFight : _ATALBasicUIWnd<WCGGGUIMonoPVEFight>
{
    //记录开启武馆界面时候的章节id
    private long _m_lCurChaperId = 0;

    /// <summary>
    /// Wraps bgTexture for the chapter background; it is null when the mono lacks it.
    /// </summary>
    private WCGGuiWndTexture _m_wChaperBgWnd = null;

    private WCGGGUIWndPVEFightLevelDetail _m_wFightLevelDetailWnd = null;

    /// <summary>
    /// One item per non-null entry in the mono's pveLevelItemList. These are fixed slots that
    /// _refreshItem fills and _resetAllLevelItem hides.
    /// </summary>
    private List<WCGGGUIWndPVEFightLevelItem> _m_lPVEFightLevelItemList = null;

    /// <summary>
    /// Scratch field shared by _refreshItem and _resetAllLevelItem.
    /// </summary>
    private WCGGGUIWndPVEFightLevelItem tempFightLevel;

    #region _ATALBasicUIWnd
    // 成员变量
    private static WCGGGUIWndPVEFight _g_instance = new WCGGGUIWndPVEFight();

    public static WCGGGUIWndPVEFight instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndPVEFight();
            }
            return _g_instance;
        }
    }

    public WCGGGUIWndPVEFight() : base(EALUIWndLayer.NORMAL) { }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoPVEFight.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoPVEFight.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    /// <summary>
    /// Besides discarding the children, it unsubscribes _init from PVEFightChaperChg, matching the
    /// subscription in _onWndInitDone, so the manager stops calling into a discarded window.
    /// </summary>
    protected override void _onDiscard()
    {
        if (null != _m_wChaperBgWnd)
        {
            _m_wChaperBgWnd.discard();
        }

        if (null != _m_wFightLevelDetailWnd)
        {
            _m_wFightLevelDetailWnd.discard();
        }

        _m_wChaperBgWnd = null;
        _m_wFightLevelDetailWnd = null;
        _m_lPVEFightLevelItemList = null;

        WCGSingleton<WCGPVEInfoMgr>.instance.PVEFightChaperChg -= _init;
    }

    protected override void _onHideWnd()
    { }

    /// <summary>
    /// Releases the background texture but keeps its wrapper, resets the detail view, and resets
    /// and hides every level item.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wChaperBgWnd != null)
        {
            _m_wChaperBgWnd.discardTexture();
        }
        if (null != _m_wFightLevelDetailWnd)
        {
            _m_wFightLevelDetailWnd.resetWnd();
        }
        _resetAllLevelItem();
    }

    /// <summary>
    /// Calls the PVE manager's chgChaperIndex with null; this window only redraws when
    /// PVEFightChaperChg invokes _init.
    /// </summary>
    protected override void _onShowWnd()
    {
        WCGSingleton<WCGPVEInfoMgr>.instance.chgChaperIndex(null);
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.bgTexture != null)
        {
            _m_wChaperBgWnd = new WCGGuiWndTexture(wnd.bgTexture);
        }
        if (null != wnd.levelDetailMono)
        {
            _m_wFightLevelDetailWnd = new WCGGGUIWndPVEFightLevelDetail(wnd.levelDetailMono);
            // The detail view starts hidden.
            _m_wFightLevelDetailWnd.hideWnd();
        }

        ALUGUICommon.combineBtnClick(wnd.returnBtn, _onClickBackBtn);

        ALUGUICommon.combineBtnClick(wnd.nextChaperBtn, _onNextChaperBtnClick);
        ALUGUICommon.combineBtnClick(wnd.lastChaperBtn, _onLastChaperBtnClick);

        //规则说明
        if (wnd.monoRuleButton != null)
        {
            if (wnd.monoRuleButton.btnRule != null)
            {
                // The rule button opens the rule scene with the title_key and contetn_key set on
                // the mono.
                ALUGUICommon.combineBtnClick(wnd.monoRuleButton.btnRule, delegate(GameObject go)
                {
                    _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneRule>.instance.EnterScene(wnd.monoRuleButton.title_key, wnd.monoRuleButton.contetn_key);
                });
            }
        }

        _m_lPVEFightLevelItemList = new List<WCGGGUIWndPVEFightLevelItem>();
        for (int i = 0; i < wnd.pveLevelItemList.Count; i++)
        {
            if (wnd.pveLevelItemList[i] != null)
            {
                _m_lPVEFightLevelItemList.Add(new WCGGGUIWndPVEFightLevelItem(wnd.pveLevelItemList[i]));
            }
        }

        // Subscribed once per init and removed in _onDiscard.
        WCGSingleton<WCGPVEInfoMgr>.instance.PVEFightChaperChg += _init;
    }
    #endregion _ATALBasicUIWnd

    /// <summary>
    /// Records the chapter id for the arrow buttons, hides the previous arrow on the first chapter
    /// and the next arrow on the last, and sets the background and translated name. It then clears
    /// all slots and fills one slot per non-null level.
    /// </summary>
    private void _init(WCGPVEChaperInfo _chaperInfo)
    {
        if (null == _chaperInfo)
        {
            return;
        }

        //记录下武馆界面当前的章节id
        _m_lCurChaperId = _chaperInfo.ChaperID;

        //关闭左右滑动箭头
        ALUGUICommon.setGameObjEnable(wnd.lastChaperBtn, !_chaperInfo.IsFirst);
        ALUGUICommon.setGameObjEnable(wnd.nextChaperBtn, !_chaperInfo.IsLast);

        if (null != _m_wChaperBgWnd)
        {
            _m_wChaperBgWnd.setTexture(_chaperInfo.ChaperBg);
        }
        ALUGUICommon.setLabelTxt(wnd.PVEChaperNameText, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_chaperInfo.Name));

        // Slots are reset before filling because _refreshItem only takes slots whose Level is 0.
        _resetAllLevelItem();
        for (int i = 0; i < _chaperInfo.Count; i++)
        {
            if(_chaperInfo[i]!=null)
                _refreshItem(_chaperInfo[i]);
        }
    }

    /// <summary>
    /// Puts a level into the first slot whose Level is 0 and moves that slot to the level's UiPos.
    /// For the next level to land in a different slot, this slot's Level must no longer be 0 after
    /// init. When no slot qualifies, an error is logged.
    /// </summary>
    private void _refreshItem(WCGPVELevelInfo _levelInfo)
    {
        if (null == _levelInfo)
        {
            return;
        }

        //PVE关卡item
        if (_m_lPVEFightLevelItemList == null)
        {
            _m_lPVEFightLevelItemList = new List<WCGGGUIWndPVEFightLevelItem>();
        }
        for (int i = 0; i < _m_lPVEFightLevelItemList.Count; i++)
        {
            tempFightLevel = _m_lPVEFightLevelItemList[i];
            if (tempFightLevel == null)
            {
                if(wnd!=null)
                    tempFightLevel = new WCGGGUIWndPVEFightLevelItem(wnd.pveLevelItemList[i]);
            }
            if (tempFightLevel.Level == 0)
            {
                tempFightLevel.init(_levelInfo);
                tempFightLevel.wnd.transform.localPosition = new Vector3(_levelInfo.UiPos.x, _levelInfo.UiPos.y, 0);
                return;
            }
        }
        // Reached when no slot has Level 0, for example when a chapter has more levels than the
        // mono has slots.
        Debug.LogError("pveFightLevelItem Mono is not enough. check mono data!");
    }

    private void _onClickBackBtn(GameObject _go)
    {
        _ATWCGBasicUIScene<WCGGUIScenePVEBattle>.instance.executeBackAction();
    }

    private void _onNextChaperBtnClick(GameObject _go)
    {
        // Both arrow buttons pass the chapter id recorded in _init, and the manager is left to
        // pick the neighbouring chapter.
        WCGSingleton<WCGPVEInfoMgr>.instance.showNextChaper(_m_lCurChaperId);
    }

    private void _onLastChaperBtnClick(GameObject _go)
    {
        WCGSingleton<WCGPVEInfoMgr>.instance.showLastChaper(_m_lCurChaperId);
    }

    /// <summary>
    /// Creates the list if needed so the loop can run, and skips null slots.
    /// </summary>
    private void _resetAllLevelItem()
    {
        //PVE关卡item
        if (_m_lPVEFightLevelItemList == null)
        {
            _m_lPVEFightLevelItemList = new List<WCGGGUIWndPVEFightLevelItem>();
        }
        for (int i = 0; i < _m_lPVEFightLevelItemList.Count; i++)
        {
            tempFightLevel = _m_lPVEFightLevelItemList[i];
            if(tempFightLevel==null)
                continue;
            tempFightLevel.resetWnd();
            tempFightLevel.hideWnd();
        }
    }
}
