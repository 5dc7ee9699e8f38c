/// <summary>
/// Two sub-dealers each take a typed message and push its contents into singleton managers. One
/// stores the player's action and team state with their times, then counts a done step on the
/// client listener. The other stores a looked-up player and queues a details node when a friend or
/// guild scene is entered.
/// </summary>
public class WCGGSSubDealer_001_005_RetUserState : WCGSubDealer<ZALSALIO.p001_BasicOp.ZALSALIO_001_005_RetUserState>
{
   public WCGGSSubDealer_001_005_RetUserState() { }

   protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p001_BasicOp.ZALSALIO_001_005_RetUserState _msg)
   {
      // The raw state values are cast straight to the enums, with no range check.
      EWCGUserState eS = (EWCGUserState)_msg.getActionState();
      WCGSingleton<WCGPlayerMgr>.instance.setPlayerState(eS, _msg.getActionStateTime());

      EWCGUserTeamState eTS = (EWCGUserTeamState)_msg.getTeamState();
      WCGSingleton<WCGPlayerMgr>.instance.setPlayerTeamState(eTS, _msg.getTeamStateTime());

      // The step is counted only after both states are stored.
      WCGGSClientListener.instance.reqPlayerInfoStepCounter.addDoneStepCount();
   }
}

public class WCGGSSubDealer_001_006_ReqLookUpOtherPlayerInfo : WCGSubDealer<ZALSALIO.p001_BasicOp.ZALSALIO_001_006_RetLookUpOtherPlayerInfo>
{
   public WCGGSSubDealer_001_006_ReqLookUpOtherPlayerInfo() { }

   protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p001_BasicOp.ZALSALIO_001_006_RetLookUpOtherPlayerInfo _msg)
   {
      if (_msg == null) return;

      OtherPlayerInfo otherInfo = WCGSingleton<WCGOtherPlayerMgr>.instance.addOtherPlayer(_msg.getOtherPlayerInfo());
      // A null result from addOtherPlayer ends handling with nothing queued.
      if (otherInfo == null) return;

      // The friend scenes (the top bar's over the main scene, the main window's own) are checked
      // first. When no such scene is entered, the info is only stored.
      if (WCGGGUIAddSceneFriend.instance.isEntered || _ATWCGBasicUIScene<WCGGUISceneFriend>.instance.isEntered)
      {
         WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueFriendDetailsNode(otherInfo));
      }
      else if (WCGGGUIAddSceneGuildAddition.instance.isEntered)
      {
         WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueGuildMemberDetailNode(otherInfo));
      }
   }
}
