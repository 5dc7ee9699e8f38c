/// <summary>
/// Shows, in the addition layer, a list of dungeon entries and a list of AI-fight dungeon entries,
/// each wrapped from a mono widget when the window finishes loading. Selecting a dungeon entry or
/// pressing close quits the test dungeon addition scene. Reset and discard only empty the wrapper
/// lists, and discard also drops the lists themselves.
/// </summary>
public class WCGGGUIWndTestDungeon : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoTestDungeon>
{
    protected WCGGGUIWndTestDungeon()
        : base(GarvaFen.EALUIWndLayer.ADDITION)
    {
    }

    /// <summary>
    /// Returns the shared window, which the field initializer already creates.
    /// </summary>
    public static WCGGGUIWndTestDungeon instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndTestDungeon();
            }

            return _g_instance;
        }
    }

    private static WCGGGUIWndTestDungeon _g_instance = new WCGGGUIWndTestDungeon();

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoTestDungeon.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoTestDungeon.objName; }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        // Reset only empties both lists, and only the next _onWndInitDone builds the wrappers
        // again.
        if (null != _m_lDungeonItemList)
        {
            _m_lDungeonItemList.Clear();
        }

        if (null != _m_lDungeonFightAIList)
        {
            _m_lDungeonFightAIList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_lDungeonItemList)
        {
            _m_lDungeonItemList.Clear();
        }
        _m_lDungeonItemList = null;

        if (null != _m_lDungeonFightAIList)
        {
            _m_lDungeonFightAIList.Clear();
        }
        _m_lDungeonFightAIList = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        // A new list is made on every init, so a repeated init replaces the entries instead of
        // appending to them.
        _m_lDungeonItemList = new System.Collections.Generic.List<WCGGGUIWndTestDungeonItem>();
        if (null != wnd.dungeonItemList)
        {
            WCGGGUIMonoBaseDungeonItem _mono = null;
            for (int _i = 0; _i < wnd.dungeonItemList.Count; ++_i)
            {
                _mono = wnd.dungeonItemList[_i];
                // Null slots in the widget list are skipped, so positions in _m_lDungeonItemList
                // can differ from those in wnd.dungeonItemList.
                if (null == _mono)
                {
                    continue;
                }

                _m_lDungeonItemList.Add(new WCGGGUIWndTestDungeonItem(_mono));
            }
        }

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);

        _m_lDungeonFightAIList = new System.Collections.Generic.List<WCGGGUIWndDungeonFightAIItem>();
        if (null != wnd.testAIbattleDungeonMonoList)
        {
            foreach (WCGGGUIMonoTestDungeon.testAIbattleDungeonItem battleDungeonItem in wnd.testAIbattleDungeonMonoList)
            {
                if (null == battleDungeonItem)
                {
                    continue;
                }

                if (null != battleDungeonItem.dungeonItem)
                {
                    // Each AI entry is set up with its own group ID and AI info list, and entries
                    // without a dungeonItem widget are left out. _m_wDungeonFightAIItem ends up
                    // holding the last entry built.
                    _m_wDungeonFightAIItem = new WCGGGUIWndDungeonFightAIItem(battleDungeonItem.dungeonItem);
                    _m_wDungeonFightAIItem.init(battleDungeonItem.selfGroupID, battleDungeonItem.aiInfoList);
                    _m_lDungeonFightAIList.Add(_m_wDungeonFightAIItem);
                }
            }
        }
    }

    private void _onClickCloseBtn(UnityEngine.GameObject _go)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTestDungeon>.instance.quitScene();
    }

    private WCGGGUIWndDungeonFightAIItem _m_wDungeonFightAIItem;
    private System.Collections.Generic.List<WCGGGUIWndTestDungeon.WCGGGUIWndTestDungeonItem> _m_lDungeonItemList;
    private System.Collections.Generic.List<WCGGGUIWndDungeonFightAIItem> _m_lDungeonFightAIList;

    public class WCGGGUIWndTestDungeonItem : _ATWCGGGUIWndDungeonItem<WCGGGUIMonoBaseDungeonItem>
    {
        public WCGGGUIWndTestDungeonItem(WCGGGUIMonoBaseDungeonItem _wnd)
            : base(_wnd)
        {
        }

        /// <summary>
        /// The base selection handling runs first and then the addition scene closes, so picking a
        /// dungeon both selects it and dismisses this screen.
        /// </summary>
        public override void _onClickSelectButton(UnityEngine.GameObject _go)
        {
            base._onClickSelectButton(_go);
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTestDungeon>.instance.quitScene();
        }
    }
}
