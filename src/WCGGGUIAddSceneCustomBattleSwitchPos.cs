/// <summary>
/// Seat exchange scene for custom battles. Entering starts the transparent background scene and
/// loads WCGGGUIWndCustomBattleSwitchPos, using a two-step counter so setSceneInited runs only
/// after both finish; initialization passes null as the background's click action, and quitting
/// closes the background and discards the window. Each EnterScene overload calls the window at once
/// when the scene is already entered, or enters it and defers the call to an enter delegate: one
/// refreshes the exchange with a timeout in seconds and two user ids, the other shows how the
/// exchange ended for a close reason.
/// </summary>
public class WCGGGUIAddSceneCustomBattleSwitchPos : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCustomBattleSwitchPos>
{
    /*
     * 接口继承
     */
    protected override void _onEnterScene()
    {
        GarvaFen.ALStepCounter stepCounter = new GarvaFen.ALStepCounter();
        stepCounter.chgTotalStepCount( 2 );
        stepCounter.regAllDoneDelegate( setSceneInited );

        // 透明背景黑布
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.enterScene();
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.regInitDelegate( stepCounter.addDoneStepCount );

        // 画面配置
        WCGGGUIWndCustomBattleSwitchPos.instance.load( stepCounter.addDoneStepCount );
    }

    protected override void _onQuitScene()
    {
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.quitScene();
        WCGGGUIWndCustomBattleSwitchPos.instance.discard();
    }

    protected override void _onSceneInited()
    {        
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.setClickOp( null );
    }




    /*
     * 进入落座交换
     */
    public void EnterScene( int _timeOutSec, long _srcUId, long _targetUId )
    {
        if(isEntered)
        {
            WCGGGUIWndCustomBattleSwitchPos.instance.refreshWnd( 
                _timeOutSec, 
                _srcUId, 
                _targetUId 
                );
        }
        else
        {
            enterScene();
            regEnterDelegate( () =>
            {
                WCGGGUIWndCustomBattleSwitchPos.instance.refreshWnd( 
                    _timeOutSec, 
                    _srcUId, 
                    _targetUId 
                    );
            } );
        }
    }
    public void EnterScene( EWCGCusstomGameExchangeClose _reasonType, long _srcUId, long _targetUId )
    {
        if (isEntered)
        {
            WCGGGUIWndCustomBattleSwitchPos.instance.viewExchangeEnd( 
                _reasonType, 
                _srcUId, 
                _targetUId 
                );
        }
        else
        {
            enterScene();
            regEnterDelegate( () =>
            {
                WCGGGUIWndCustomBattleSwitchPos.instance.viewExchangeEnd( 
                    _reasonType, 
                    _srcUId, 
                    _targetUId 
                    );
            } );
        }
    }
}
