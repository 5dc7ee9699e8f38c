/*
 * Singleton that decides when to prompt a guest to bind their account. isBindGuest is true only
 * for an SDK login whose last type is GUEST and that is not yet bound. autoCheckGuestBind shows
 * the two-button prompt at most once per instance, and never while an out-of-combat tutorial is
 * running; its bind button opens the SDK scene for binding. showGuestForcedBindWnd shows a
 * separate prompt whose bind button sends a forced-bind request for the given login type.
 */
using GarvaFen;

public class WCGSDKBindMgr : WCGSingleton<WCGSDKBindMgr>
{
//-------------------字段------------------------------------------
    private bool                                _m_bIsFristCheckGuestBindByAuto;

//-------------------接口------------------------------------------
    public WCGSDKBindMgr()
    {
        _m_bIsFristCheckGuestBindByAuto     = true;
    }
    
    /// <summary>
    /// Returns true when a bind is still needed: logged in through the SDK, last login as GUEST,
    /// and not bound yet.
    /// </summary>
    public bool isBindGuest()
    {
        if (!WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
        {
            return false;
        }
        if (WCGSingleton<WCGSDKDataMgr>.instance.lastLoginType != EWCGAppLoginPlatformType.GUEST)
        {
            return false;
        }
        if (WCGSingleton<WCGSDKDataMgr>.instance.isBindGuest)
        {
            return false;
        }

        return true;
    }
    private void _showGuestBindWnd()
    {
        if (!isBindGuest())
        {
            return;
        }

        // The refuse button gets no callback; only the bind button leads on to the SDK binding
        // scene.
        WCGPMesMgr.instance.showTwoBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guestbindtip"),
                                       WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*refuse"),
                                       null,
                                       WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*bind"),
                                       delegate
                                       {
                                           _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSDK>.instance.EnterSceneForSDKBind();
                                       }
                                       );
    }
    public void autoCheckGuestBind()
    {
        // If any check fails, the flag stays set, so a later call (e.g. after the tutorial ends)
        // can still show the prompt.
        if (!isBindGuest() || !_m_bIsFristCheckGuestBindByAuto || WCGSingleton<WCGOutCombatTutorialMgr>.instance.curTutorial != null)
        {
            return;
        }

        // The flag is cleared before showing, so this automatic prompt appears once per instance.
        _m_bIsFristCheckGuestBindByAuto = false;
        _showGuestBindWnd();
    }
    /// <summary>
    /// Quits the SDK scene only if it is entered, so it is harmless to call when the scene is
    /// closed.
    /// </summary>
    public void closeGuestBindWnd()
    {
        if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSDK>.instance.isEntered)
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSDK>.instance.quitScene();
        }
    }

    /// <summary>
    /// No isBindGuest check is done here; the prompt shows whenever called, and _loginType is
    /// captured for the bind callback.
    /// </summary>
    public void showGuestForcedBindWnd(EWCGAppLoginPlatformType _loginType)
    {
        WCGPMesMgr.instance.showTwoBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guestforcedbindtip"),
                                      WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*refuse"),
                                      null,
                                      WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*bind"),
                                      delegate
                                      {
                                          WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.reqForcedBindGuest(_loginType);
                                      }
                                      );
    }
}
