/*
 * Root node of the UI queue. This singleton's EnterNode picks the screen from the player's client
 * state first and team state second. Its esc handler offers quitting the game or logging out. It
 * reports that it cannot be rolled back and does not auto-remove, and makeParentNode returns the
 * node itself.
 */
using UnityEngine;

public class WCGGUIWndQueueMainNode : WCGUIQueueBaseNode
{
    /// <summary>
    /// The initializer goes through the instance getter; during static init the field is still
    /// null, so the getter creates the object.
    /// </summary>
    private static WCGGUIWndQueueMainNode _g_instance = WCGGUIWndQueueMainNode.instance;
    
    public WCGGUIWndQueueMainNode() : base(EWCGUIQueueStageType.MAIN,EWCGUIQueueNodeType.MAIN)
    {
    }
    
    public static WCGGUIWndQueueMainNode instance
    {
        get
        {
            if (WCGGUIWndQueueMainNode._g_instance == null)
            {
                WCGGUIWndQueueMainNode._g_instance = new WCGGUIWndQueueMainNode();
            }
            return WCGGUIWndQueueMainNode._g_instance;
        }
    }
    
    public override bool isRootNode
    {
        get
        {
            return true;
        }
    }
    
    public override bool IsCanRollBackQuit
    {
        get
        {
            return false;
        }
    }
    
    public override bool NeedAutoRemove
    {
        get
        {
            return false;
        }
    }
    
    public override bool NeedEnterLastNode
    {
        get
        {
            return false;
        }
    }
    
    public override bool isEnable
    {
        get
        {
            return true;
        }
    }
    
    /// <summary>
    /// Client states are tested before the team state, so a player who is searching or check-ready
    /// while in a team goes to those screens, not the team screen.
    /// </summary>
    public override void EnterNode()
    {
        EWCGUserTeamState curState = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerTeamStateMachine.curState.state;
        EWCGUserClientState curState2 = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.state;
        if (curState2 == EWCGUserClientState.CONFIRMING)
        {
            // CONFIRMING only sends a query here; no stage is entered by this branch.
            WCGGSClientListener.sendMsgByLog(WCGGSWriter_003_PlayerOp.make_021_ReqQueryConfirmType());
        }
        else if (curState2 == EWCGUserClientState.CHECK_READY)
        {
            WCGGStageMain.instance.enterStage();
            // The UI steps are handed to the stage as a delegate right after enterStage, instead
            // of running at once.
            WCGGStageMain.instance.regInitDelegate(delegate()
            {
                WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueCheckReadyNode());
                WCGSingleton<WCGCheckReadyMgr>.instance.queryCheckState();
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterView(EWCGUIViewType.DEFAULT);
            });
        }
        else if (curState2 == EWCGUserClientState.SEARCHING)
        {
            WCGGStageMain.instance.enterStage();
            WCGGStageMain.instance.regInitDelegate(delegate()
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.enterScene(EWCGSceneQualifyingViewType.MATCHING);
                WCGSingleton<WCGCheckReadyMgr>.instance.querySearchState();
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterView(EWCGUIViewType.DEFAULT);
            });
        }
        else if (curState == EWCGUserTeamState.MATCHING_TEAM)
        {
            // The player's own UID being present in the team member list decides between opening
            // the team screen and asking the server for team info.
            if (WCGSingleton<WCGTeamMemberMgr>.instance.getTeamMemberInfoByUID(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID) != null)
            {
                WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueTeamMemberNode());
                WCGSingleton<WCGTeamMemberVoiceMgr>.instance.createVoice();
            }
            else
            {
                WCGSingleton<WCGTeamMemberProtocol>.instance.sendReqMatchTeamInfo();
            }
        }
        else
        {
            WCGGStageMain.instance.enterStage();
            WCGGStageMain.instance.regInitDelegate(delegate()
            {
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterView(EWCGUIViewType.DEFAULT);
            });
        }
    }
    
    public override void QuitNode()
    {
    }
    
    /// <summary>
    /// Called when esc has nowhere left to go back. In game mode it either uses the SDK's own exit
    /// box or shows a quit prompt. Otherwise it asks whether to log out.
    /// </summary>
    public override void onCannotEscBack()
    {
        if (WCGSingleton<WCGSDKDataMgr>.instance.isShowExitTipBoxForInGame)
        {
            if (WCGSingleton<WCGSDKDataMgr>.instance.isHaveSDKExitTipBox)
            {
                WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqExitGame();
            }
            else
            {
                // The exit request is attached to the "#*quit" button; the "#*play_more" button
                // gets no callback.
                WCGPMesMgr.instance.showTwoBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*quit_game"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*play_more"), null, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*quit"), delegate()
                {
                    WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqExitGame();
                });
            }
        }
        else
        {
            // Here the logout call is on the "#*oklogout" button and the cancel button has no
            // callback.
            WCGPMesMgr.instance.showTwoBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*logouttip"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*oklogout"), delegate()
            {
                WCGSingleton<WCGSDKDataMgr>.instance.logout();
            }, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancellogout"), null);
        }
    }
    
    public override void onRollBackQuit()
    {
    }
    
    public override void onCloseQuit()
    {
    }
    
    public override WCGUIQueueBaseNode makeParentNode()
    {
        // The root node is its own parent, which ends any walk up the parent chain.
        return WCGGUIWndQueueMainNode.instance;
    }
}
