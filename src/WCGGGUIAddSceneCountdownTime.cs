/*
 * Countdown scene: entering loads the countdown window through a one-step counter that marks the
 * scene initialized, and quitting discards it. EnterScene shows the window, sets the time values
 * and passes quitScene as the callback, so the scene closes itself when the window calls it.
 */
using UnityEngine;

/// --------------------------------------------
/// WCGGGUIAddSceneCountdownTime
/// 倒计时场景
/// --------------------------------------------
public class WCGGGUIAddSceneCountdownTime : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCountdownTime>
{
    /*
     * 接口继承
     */
    protected override void _onEnterScene()
    {
        var stepCounter = new GarvaFen.ALStepCounter();
        stepCounter.chgTotalStepCount( 1 );
        stepCounter.regAllDoneDelegate( setSceneInited );

        WCGGGUIWndCountdownTime.instance.load( stepCounter.addDoneStepCount );
    }

    protected override void _onQuitScene() //场景销毁时时
    {        
         WCGGGUIWndCountdownTime.instance.discard();
    }

    protected override void _onSceneInited()
    {
    }



    /*
    * 接口
    */
    public void EnterScene( long _curTime, int _showTime )
    {
        // While the scene is already entered the call is ignored, so new time values are dropped
        // until the scene quits.
        if ( isEntered )
        {
            return;
        }

        enterScene();
        regEnterDelegate( () =>
        {            
            WCGGGUIWndCountdownTime.instance.showWnd();
            WCGGGUIWndCountdownTime.instance.setCountdownTime( _curTime, _showTime, () => quitScene() );
        } );
    }
}
