/*
 * Runs the guild settings window, which shows the current guild's name, manifesto, guild icon,
 * national icon, join limit and join condition, and lets the player open the change windows, step
 * the limit and condition, disband the guild or leave it. When the window is shown it registers
 * six guild-change messages and redraws every field from WCGGuildMgr's guild through
 * refreshWidnow. After that, each message handler rereads the guild and redraws only its own
 * field. Hiding the window unregisters the same six messages and hides the four change
 * sub-windows. The sub-window wrappers are built in _onWndInitDone only for parts that exist on
 * the mono, so every later use checks them for null.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 游戏界面 公会主界面
/// </summary>
public class WCGGGUIWndGuildSetting : _AWCGGGUIBasicWnd<WCGGGUIMonoGuildSetting>
{
    /// <summary>
    /// 工会图标 
    /// </summary>
    private WCGGuiWndTexture _m_wGuildIconWnd;

    /// <summary>
    /// 国家图标
    /// </summary>
    private WCGGuiWndSprite _m_wNationalIconWnd;

    /// <summary>
    /// 修改名字
    /// </summary>
    private WCGGGUIWndChangeGuildName _m_wChangeNameWnd;

    /// <summary>
    /// 修改工会图标
    /// </summary>
    private WCGGGUIWndChangeGuildIcon _m_wChangeIconWnd;

    /// <summary>
    /// 修改国家图标
    /// </summary>
    private WCGGGUIWndChangeGuildNationalIcon _m_wChangeNationalWnd;

    /// <summary>
    /// 修改宣言
    /// </summary>
    private WCGGGUIWndChangeGuildManifesto _m_wChangeManifestoWnd;
        
    #region 单件
    /// <summary>
    /// Created eagerly; the getter also rebuilds it if the field is ever null, so instance never
    /// returns null.
    /// </summary>
    private static WCGGGUIWndGuildSetting _g_instance = new WCGGGUIWndGuildSetting();
    /// <summary>
    /// Puts the window on the NORMAL layer of the base window system.
    /// </summary>
    public WCGGGUIWndGuildSetting() : base(EALUIWndLayer.NORMAL) {}
    public static WCGGGUIWndGuildSetting instance
    {get{
        if (_g_instance == null)
            _g_instance = new WCGGGUIWndGuildSetting();
        return _g_instance;
    }}
    #endregion
    
    /// <summary>
    /// These three overrides tell the base class which asset path and object name to load the mono
    /// from, and which resource core loads it.
    /// </summary>
    protected override string _monoAssetPath{get { return WCGGGUIMonoGuildSetting.assetPath; }}
    protected override string _monoObjName{get { return WCGGGUIMonoGuildSetting.objName; }}
    protected override ALResourceCore _resourceCore{get { return WCGGameResCore.instance; }}
    
    #region 基础事件

    /// <summary>
    /// Registers the handlers before the full redraw, so later guild changes update single fields.
    /// Each registration here has a matching unregister in _onHideWnd, and the two lists must stay
    /// paired.
    /// </summary>
    protected override void _onShowWnd()
    {
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_NAME_CHANGE, _onGuildNameChange);
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_ICON_CHANGE, _onGuildIconChange);
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_NATIONAL_ICON_CHANGE, _onGuildNationalIconChange);
        WinMsg.RegisterMsg(WinMsgType.on_GUILD_MANIFESTO_CHANGE, _onGuildManifestoChange);
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_JOIN_LIMIT_CHANGE, _onGuildJoinLimitChange);
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_JOIN_CONDITION_CHANGE, _onGuildJoinConditionChange);
        
        refreshWidnow();
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_NAME_CHANGE, _onGuildNameChange);
        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_ICON_CHANGE, _onGuildIconChange);
        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_NATIONAL_ICON_CHANGE, _onGuildNationalIconChange);
        WinMsg.UnregisterMsg(WinMsgType.on_GUILD_MANIFESTO_CHANGE, _onGuildManifestoChange);
        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_JOIN_LIMIT_CHANGE, _onGuildJoinLimitChange);
        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_JOIN_CONDITION_CHANGE, _onGuildJoinConditionChange);
        
        // Closing the settings window also closes any open change sub-window. A null wrapper means
        // its mono part was absent at init.
        if (_m_wChangeNameWnd != null) _m_wChangeNameWnd.hideWnd();
        if (_m_wChangeIconWnd != null) _m_wChangeIconWnd.hideWnd();
        if (_m_wChangeNationalWnd != null) _m_wChangeNationalWnd.hideWnd();
        if (_m_wChangeManifestoWnd != null) _m_wChangeManifestoWnd.hideWnd();
    }

    /// <summary>
    /// Releases the icon textures and resets the sub-windows but keeps the wrapper objects.
    /// _onDiscard, by contrast, discards the wrappers and clears the fields.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wGuildIconWnd != null) _m_wGuildIconWnd.discardTexture();
        if (_m_wNationalIconWnd != null) _m_wNationalIconWnd.discardTexture();
        
        if (_m_wChangeNameWnd != null) _m_wChangeNameWnd.resetWnd();
        if (_m_wChangeIconWnd != null) _m_wChangeIconWnd.resetWnd();
        if (_m_wChangeNationalWnd != null) _m_wChangeNationalWnd.resetWnd();
        if (_m_wChangeManifestoWnd != null) _m_wChangeManifestoWnd.resetWnd();
    }

    /// <summary>
    /// Each wrapper is discarded and its field nulled, so the null checks in the show, hide and
    /// refresh paths skip it until _onWndInitDone builds a new one.
    /// </summary>
    protected override void _onDiscard() 
    {
        if (_m_wGuildIconWnd != null) _m_wGuildIconWnd.discard();
        _m_wGuildIconWnd = null;
        if(_m_wNationalIconWnd != null) _m_wNationalIconWnd.discard();
        _m_wNationalIconWnd = null;
        if(_m_wChangeNameWnd != null) _m_wChangeNameWnd.discard();
        _m_wChangeNameWnd = null;
        if(_m_wChangeIconWnd != null) _m_wChangeIconWnd.discard();
        _m_wChangeIconWnd = null;
        if (_m_wChangeNationalWnd != null) _m_wChangeNationalWnd.discard();
        _m_wChangeNationalWnd = null;
        if (_m_wChangeManifestoWnd != null) _m_wChangeManifestoWnd.discard();
        _m_wChangeManifestoWnd = null;
    }
    protected override void _onWndInitDone()
    {
        // With no mono loaded, no wrapper is built and no button is wired.
        if (null == wnd)
            return;
        if (wnd.icon != null)
            _m_wGuildIconWnd = new WCGGuiWndTexture(wnd.icon);
        if (wnd.nationalIcon != null )
            _m_wNationalIconWnd = new WCGGuiWndSprite(wnd.nationalIcon);
        if (wnd.monoChangeName != null)
            _m_wChangeNameWnd = new WCGGGUIWndChangeGuildName(wnd.monoChangeName);
        if (wnd.monoChangeIcon != null)
            _m_wChangeIconWnd = new WCGGGUIWndChangeGuildIcon(wnd.monoChangeIcon);
        if (wnd.monoChangeNational != null)
            _m_wChangeNationalWnd = new WCGGGUIWndChangeGuildNationalIcon(wnd.monoChangeNational);
        if (wnd.monoChangeManifesto != null)
            _m_wChangeManifestoWnd = new WCGGGUIWndChangeGuildManifesto(wnd.monoChangeManifesto);
        
        // The close and quit buttons share one handler, which rolls back the UI queue the same way
        // the Esc key does.
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseButton);
        ALUGUICommon.combineBtnClick(wnd.btnQuit, _onClickCloseButton);
        ALUGUICommon.combineBtnClick(wnd.btnChangeName, _onClickChangeNameButton);
        ALUGUICommon.combineBtnClick(wnd.btnChangeIcon, _onClickChangeIconButton);
        ALUGUICommon.combineBtnClick(wnd.btnChangeNationalIcon, _onClickChangeNationalIconButton);
        ALUGUICommon.combineBtnClick(wnd.btnChangeManifesto, _onClickChangeManifestoButton);
        ALUGUICommon.combineBtnClick(wnd.btnDismiss, _onClickDismissButton);
        ALUGUICommon.combineBtnClick(wnd.btnQuitGuild, _onClickLeaveGuildButton);
        ALUGUICommon.combineBtnClick(wnd.btnLastLimit, _onClickLastLimitButton);
        ALUGUICommon.combineBtnClick(wnd.btnNextLimit, _onClickNextLimitButton);
        ALUGUICommon.combineBtnClick(wnd.btnLastCondition, _onClickLastConditionButton);
        // The next-condition button is bound to _onClickNowConditionButton, which requests the
        // next join condition.
        ALUGUICommon.combineBtnClick(wnd.btnNextCondition, _onClickNowConditionButton);
    }

    #endregion //基础事件


    /// <summary>
    /// Redraws every field from the manager's guild. When the player has no guild it returns before
    /// touching any label, so the old text stays. Each icon widget is shown before its texture is
    /// set, and icons whose wrapper is null are skipped.
    /// </summary>
    public void refreshWidnow()
    {
        WCGGuildInfo guildInfo = WCGSingleton<WCGGuildMgr>.instance.guild;
        if (guildInfo == null)
            return;
                
        ALUGUICommon.setLabelTxt(wnd.txtName, guildInfo.name);
        ALUGUICommon.setLabelTxt(wnd.txtManifesto, guildInfo.manifesto);
        
        if(_m_wGuildIconWnd!=null)
        {
            _m_wGuildIconWnd.showWnd();
            _m_wGuildIconWnd.setTexture(guildInfo.icon);
        }
        
        if(_m_wNationalIconWnd!=null)
        {
            _m_wNationalIconWnd.showWnd();
            _m_wNationalIconWnd.setTexture(guildInfo.nationalIcon);
        }
        
        ALUGUICommon.setLabelTxt(wnd.txtJoinLimit, guildInfo.joinLimitDesc);
        ALUGUICommon.setLabelTxt(wnd.txtJoinCondition, guildInfo.joinGradeDesc);
        
        // Re-enables all four step buttons. This ends the disabled state that a limit-step click
        // sets while it waits for the limit-change message.
        ALUGUICommon.setButtonEnable(wnd.btnLastLimit, true);
        ALUGUICommon.setButtonEnable(wnd.btnNextLimit, true);
        ALUGUICommon.setButtonEnable(wnd.btnLastCondition, true);
        ALUGUICommon.setButtonEnable(wnd.btnNextCondition, true);
        
        // A MASTER sees only the masterCanSee objects and a MEMBER only the memberCanSee objects.
        // Any other post hides both groups.
        _showMasterCanSee(guildInfo.guildPost);
        _showMemberCanSee(guildInfo.guildPost);
    }
    
    #region 显示

    /// <summary>
    /// These public show and hide helpers do nothing when the matching mono part was missing at
    /// init.
    /// </summary>
    public void showGuildChangeNameWnd()
    {
        if (_m_wChangeNameWnd != null)
            _m_wChangeNameWnd.showWnd();
    }
    public void hideGuildChangeNameWnd()
    {
        if (_m_wChangeNameWnd != null)
            _m_wChangeNameWnd.hideWnd();
    }
    
    public void showGuildChangeIconWnd()
    {
        if (_m_wChangeIconWnd != null)
            _m_wChangeIconWnd.showWnd();
    }
    public void hideGuildChangeIconWnd()
    {
        if (_m_wChangeIconWnd != null)
            _m_wChangeIconWnd.hideWnd();
    }

    public void showGuildChangeNationalIconWnd()
    {
        if (_m_wChangeNationalWnd != null)
            _m_wChangeNationalWnd.showWnd();
    }
    public void hideGuildChangeNationalIconWnd()
    {
        if (_m_wChangeNationalWnd != null)
            _m_wChangeNationalWnd.hideWnd();
    }
    
    public void showGuildChangeManifestoWnd()
    {
        if (_m_wChangeManifestoWnd != null)
            _m_wChangeManifestoWnd.showWnd();
    }

    public void hideGuildChangeManifestoWnd()
    {
        if (_m_wChangeManifestoWnd != null)
            _m_wChangeManifestoWnd.hideWnd();
    }
    
    #endregion //显示

    #region 私有方法  
     
  
    /// <summary>
    /// Walks masterCanSee and skips null entries. It enables each object only when the post is
    /// MASTER and disables it otherwise, so calling it again after a post change updates the group.
    /// </summary>
    private void _showMasterCanSee(EWCGGuildPost _guildPost)
    {
        if (null == wnd.masterCanSee)
            return;
        
        GameObject go = null;
        for (int i = 0; i < wnd.masterCanSee.Count; i++)
        {
            go = wnd.masterCanSee[i];
            
            if (null == go)
                continue;
            
            ALUGUICommon.setGameObjEnable(go, _guildPost == EWCGGuildPost.MASTER);//前端指定范围显示
        }       
    }
    
    /// <summary>
    /// Mirrors _showMasterCanSee for the memberCanSee list: objects are enabled only for MEMBER.
    /// </summary>
    private void _showMemberCanSee(EWCGGuildPost _guildPost)
    {
        if (wnd.memberCanSee == null)
            return;
        
        GameObject go = null;
        for (int i = 0; i < wnd.memberCanSee.Count; i++)
        {
            go = wnd.memberCanSee[i];
            
            if (go == null)
                continue;
            
            ALUGUICommon.setGameObjEnable(go, _guildPost == EWCGGuildPost.MEMBER);
        }
    }
    #endregion //私有方法

   #region 回调
    private void _onClickCloseButton(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    /// <summary>
    /// Each change button adds a queue node to WCGGUIQueueMgr instead of calling the show helpers
    /// above.
    /// </summary>
    private void _onClickChangeNameButton(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueGuildChangeNameNode());
    }
    private void _onClickChangeIconButton(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueGuildChangeIconNode());
    }
    private void _onClickChangeNationalIconButton(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueGuildChangeNationalNode());
    }
    private void _onClickChangeManifestoButton(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueGuildChangeManifestoNode());
    }
    /// <summary>
    /// Returns silently when the player has no guild or is not MASTER. With more than one member,
    /// only a one-button error message is queued and no request is sent. Otherwise a two-button
    /// confirm is queued: cancel has no action, and confirm calls reqDisbandGuild.
    /// </summary>
    private void _onClickDismissButton(GameObject _go)
    {
        if(!WCGSingleton<WCGGuildMgr>.instance.HasGuild())
            return;
        
        if(WCGSingleton<WCGGuildMgr>.instance.guild.guildPost!=EWCGGuildPost.MASTER)
            return;

        
        if (WCGSingleton<WCGGuildMgr>.instance.guild.memberCount > 1)
        {
            // Same one-button message pattern as the master-leave case: the text key and the
            // confirm label, with no action.
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueWndMes_OneBtnNode(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_dismiss_err"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"), null));
        }
        else
        {
            // guild_join_cd divided by 3600 is passed into the confirm text; for example, 86400
            // gives 24.
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(
                new WCGGUIAddQueueWndMes_TwoBtnNode(
                    WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm_master_dismiss_guild", WCGSingleton<WCGRefCoreMgr>.instance.general.guild_join_cd / 3600),
                    WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"),
                    null,
                    WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"),
                    () =>
                    {
                        WCGSingleton<WCGGuildMgr>.instance.reqDisbandGuild();
                    }));
        }
    }
    /// <summary>
    /// A MASTER gets a one-button message saying the master cannot leave. A MEMBER gets a confirm
    /// whose action calls reqLeaveGuild. Any other post gets nothing.
    /// </summary>
    private void _onClickLeaveGuildButton(GameObject _go)
    {
        if(WCGSingleton<WCGGuildMgr>.instance.HasGuild()==false)
            return;
        
        if (WCGSingleton<WCGGuildMgr>.instance.guild.guildPost == EWCGGuildPost.MASTER)
        {
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueWndMes_OneBtnNode(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_master_can_not_leave"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"), null));
        }
        else if (WCGSingleton<WCGGuildMgr>.instance.guild.guildPost == EWCGGuildPost.MEMBER)
        {
            // As in the dismiss confirm, guild_join_cd / 3600 fills the text, and only the confirm
            // button sends a request.
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(
                new WCGGUIAddQueueWndMes_TwoBtnNode(
                    WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm_member_leave_guild", WCGSingleton<WCGRefCoreMgr>.instance.general.guild_join_cd / 3600),
                    WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"),
                    null,
                    WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"),
                    () =>
                    {
                        WCGSingleton<WCGGuildMgr>.instance.reqLeaveGuild();
                    }));
        }
    }

    /// <summary>
    /// The button is disabled as soon as the request is sent, so repeated clicks do not send more
    /// requests. It stays disabled until the limit change arrives or refreshWidnow runs again.
    /// </summary>
    private void _onClickLastLimitButton(GameObject _go)
    {
        // The value from getLastJoinLimit is cast to int before it is sent.
        WCGSingleton<WCGGuildMgr>.instance.reqChangeGuildJoinLimit(
            (int)(WCGSingleton<WCGGuildMgr>.instance.guild.getLastJoinLimit()));
        
        ALUGUICommon.setButtonEnable(wnd.btnLastLimit, false);
    }
    
    /// <summary>
    /// The same as the previous-limit button: disabled after one request until the limit change
    /// arrives or the next full refresh.
    /// </summary>
    private void _onClickNextLimitButton(GameObject _go)
    {
        WCGSingleton<WCGGuildMgr>.instance.reqChangeGuildJoinLimit(
            (int)(WCGSingleton<WCGGuildMgr>.instance.guild.getNextJoinLimit()));
        
        ALUGUICommon.setButtonEnable(wnd.btnNextLimit, false);
    }

    /// <summary>
    /// Sends the id of the previous join condition, or 0 when getLastJoinCondition returns null.
    /// Unlike the limit buttons, this button is not disabled after it sends.
    /// </summary>
    private void _onClickLastConditionButton(GameObject _go)
    {
        long gradeId = WCGSingleton<WCGGuildMgr>.instance.guild.getLastJoinCondition()!=null
            ? WCGSingleton<WCGGuildMgr>.instance.guild.getLastJoinCondition().id
            : 0;
        
        WCGSingleton<WCGGuildMgr>.instance.reqChangeGuildJoinGrades(gradeId);
    }
    
    /// <summary>
    /// Sends the id of the next join condition, or 0 when there is none. The next-condition button
    /// is wired to this handler.
    /// </summary>
    private void _onClickNowConditionButton(GameObject _go)
    {
        long gradeId = WCGSingleton<WCGGuildMgr>.instance.guild.getNextJoinCondition()!=null
            ? WCGSingleton<WCGGuildMgr>.instance.guild.getNextJoinCondition().id
            : 0;
        WCGSingleton<WCGGuildMgr>.instance.reqChangeGuildJoinGrades(gradeId);
    }
    
    /// <summary>
    /// Each message handler ignores its arguments and rereads the guild from the manager. It does
    /// nothing when the player has no guild.
    /// </summary>
    private void _onGuildNameChange(params object[] _objs)
    {
        WCGGuildInfo  guildInfo = WCGSingleton<WCGGuildMgr>.instance.guild;
        if (guildInfo == null)
            return;
        ALUGUICommon.setLabelTxt(wnd.txtName, guildInfo.name);
    }
    private void _onGuildIconChange(params object[] _objs)
    {
        WCGGuildInfo guildInfo = WCGSingleton<WCGGuildMgr>.instance.guild;
        if (guildInfo == null)
            return;
        if (_m_wGuildIconWnd != null)
        {
            _m_wGuildIconWnd.showWnd();
            _m_wGuildIconWnd.setTexture(guildInfo.icon);
        }
    }
    private void _onGuildNationalIconChange(params object[] _objs)
    {
        WCGGuildInfo guildInfo = WCGSingleton<WCGGuildMgr>.instance.guild;
        if (guildInfo == null)
            return;
        if (_m_wNationalIconWnd != null)
        {
            _m_wNationalIconWnd.showWnd();
            _m_wNationalIconWnd.setTexture(guildInfo.nationalIcon);
        }
    }
    private void _onGuildManifestoChange(params object[] _objs)
    {
        WCGGuildInfo guildInfo = WCGSingleton<WCGGuildMgr>.instance.guild;
        if (guildInfo == null)
            return;
        ALUGUICommon.setLabelTxt(wnd.txtManifesto, guildInfo.manifesto);
    }
    /// <summary>
    /// Besides the label, this re-enables both limit buttons, ending the wait that the limit-step
    /// clicks started.
    /// </summary>
    private void _onGuildJoinLimitChange(params object[] _objs)
    {
        WCGGuildInfo guildInfo = WCGSingleton<WCGGuildMgr>.instance.guild;
        if (guildInfo == null)
            return;
        ALUGUICommon.setLabelTxt(wnd.txtJoinLimit, guildInfo.joinLimitDesc);
        ALUGUICommon.setButtonEnable(wnd.btnLastLimit, true);
        ALUGUICommon.setButtonEnable(wnd.btnNextLimit, true);
    }
    
    private void _onGuildJoinConditionChange(params object[] _objs)
    {
        WCGGuildInfo guildInfo = WCGSingleton<WCGGuildMgr>.instance.guild;
        if (guildInfo == null)
            return;

        // The label is updated only when joinConditionGrade is set; otherwise the previous text
        // stays.
        if (guildInfo.joinConditionGrade != null)
        {
            ALUGUICommon.setLabelTxt(wnd.txtJoinCondition, guildInfo.joinGradeDesc);
        }
    }
    #endregion
}
