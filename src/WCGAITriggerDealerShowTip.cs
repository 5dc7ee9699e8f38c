/*
 * AI trigger that shows a countdown tip on the acting actor, either a clock or a time bar. The
 * tip's duration is basicTime plus a variable result evaluated on that actor.
 */
using GarvaFen;

public class WCGAITriggerDealerShowTip : AITriggerDealer
{
    public WCGAITriggerDealerShowTip()
        : base()
    {
    }

    public override EWCGAITriggerType TriggerType
    {
        get
        {
            return EWCGAITriggerType.SHOW_TIP;
        }
    }

    public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
    {
        WCGAITriggerShowTip trigger = _trigger as WCGAITriggerShowTip;
        // A trigger of another type, or a missing actor, shows nothing.
        if ( trigger == null )
        {
            return;
        }
        if ( _actor == null )
        {
            return;
        }
        long time = trigger.basicTime + (long)WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult( _actor, _actor,
                                                                                                       trigger.variableGroupObj, null,
                                                                                                       _timeline );

        // Durations of 500 or less show no tip, so 400 + 100 is dropped while 400 + 101 is shown.
        if ( time <= 500 )
        {
            return;
        }

        if ( trigger.tipType == EWCGActorTipType.CLOCK )
        {
            _actor.tipInfo.showClockTip( time, _timeline );
        }
        else if ( trigger.tipType == EWCGActorTipType.TIME_BAR )
        {
            _actor.tipInfo.showTimelineTip( time, _timeline );
        }
        else
        {
            // Any other tip type shows nothing and only logs its value.
            UnityEngine.Debug.Log("WCGAITriggerDealerShowTip trigger.tipType:  "+trigger.tipType);
        }

        
    }
}
