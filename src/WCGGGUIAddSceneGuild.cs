/*
 * Addition scene for guilds. Entering loads the guild UI objects through WCGGGUIGuildWndMgr, and
 * quitting discards them. Showing routes to the guild info view or the join-guild view, depending
 * on whether the player has a guild.
 */
using GarvaFen;

///<summary>附加场景公会</summary>
public class WCGGGUIAddSceneGuild : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuild>
{
    public WCGGGUIAddSceneGuild()
    {
    }

    protected override void _onEnterScene()
    {
        WCGGGUIGuildWndMgr.instance.loadAllObj(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIGuildWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {
    }

    /// <summary>卸载该场景</summary>
    public void hideScene(System.Action _delegate)
    {
        if (!isEntered)
        {
            if (null != _delegate)
            {
                _delegate();
            }
            return;
        }
        // Hiding closes both child scenes; nothing here quits the guild scene itself.
        WCGGGUIAddSceneJoinGuild.instance.hideScene(null);
        WCGGGUIAddSceneGuildInfo.instance.hideScene(null);
        if (null != _delegate)
        {
            _delegate();
        }
    }


    public void showScene()
    {
        if (!isEntered)
        {
            enterScene();
            // On first entry openGuild waits for the init delegate; later calls open it at once.
            regInitDelegate(openGuild);
        }
        else
        {
            openGuild();
        }
    }

    public void openGuild()
    {
            // With a guild, the info scene opens on the chat tab and the join view hides; without
            // one, the info window hides and the join view opens.
            if (WCGSingleton<WCGGuildMgr>.instance.HasGuild())
            {

                WCGGGUIAddSceneGuildInfo.instance.showScene(EWCGGuildInfoTab.CHAT);
                WCGGGUIAddSceneJoinGuild.instance.hideScene(null);
            }
            else
            {
                WCGGGUIWndGuildInfo.instance.hideWnd();
                WCGGGUIAddSceneJoinGuild.instance.showScene(EWCGGuildTabView.JOIN_GUILD);
            }
    }
}
