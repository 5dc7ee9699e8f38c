/*
 * Runs auto-battle triggers. The manager maps each EWCGABTriggerType to one ABTriggerDealer in an
 * array filled in the constructor. dealTrigger on a list forwards each entry's triggerInfo, in
 * list order, to the dealer for its type. The dealers below write indexed values on the auto
 * battle, schedule a timer or log text. The value-writing ones add a variable expression computed
 * by WCGABVariableDeal.
 */
using System;
using System.Collections.Generic;


public class WCGABTriggerDealerMgr : WCGSingleton<WCGABTriggerDealerMgr>
{
    private ABTriggerDealer [] dealerList;
    public WCGABTriggerDealerMgr()
    {
        int count = Enum.GetValues(typeof(EWCGABTriggerType)).Length;
        // The array is indexed by the trigger type's integer value, so every registered type must
        // be below the enum's member count, and a second dealer for a type overwrites the first.
        dealerList = new ABTriggerDealer[count];

        RegDealer(new ABSetIndexValueDealer());
        RegDealer(new ABChgIndexValueDealer());
        RegDealer(new ABStartTimerDealer());
        RegDealer(new ABTriggerDealerPrint());
    }
    private void RegDealer(ABTriggerDealer _dealer)
    {
        if (_dealer == null)
        {
            return;
        }
        dealerList[(int)_dealer.TriggerType] = _dealer;
    }

    public void dealTrigger(_AWCGBasicABTrigger _trigger, WCGAutoBattle _ab)
    {
        if (_trigger == null)
        {
            return;
        }
        ABTriggerDealer dealer = dealerList[(int)_trigger.triggerType];
        if (dealer == null)
        {
            // An unregistered type is logged and skipped, and the rest of a list still runs.
            UnityEngine.Debug.LogError("ABTrigger处理器没有注册:" + _trigger.triggerType);
            return;
        }
        dealer.dealTrigger(_ab, _trigger);
    }

    public void dealTrigger(List<WCGABTriggerObj> _triggerList, WCGAutoBattle _ab)
    {
        if (_triggerList == null || _triggerList.Count <= 0)
        {
            return;
        }

        WCGABTriggerObj triggerObj = null;
        for (int i = 0; i < _triggerList.Count; i++)
        {
            triggerObj = _triggerList[i];
            // Null entries are skipped. Because the rest run in order, a later trigger sees values
            // written by an earlier one.
            if (triggerObj == null)
            {
                continue;
            }

            dealTrigger(triggerObj.triggerInfo, _ab);
        }
    }
}


// ---------------------- 需处理 Trigger 添加在此行以下
public class ABSetIndexValueDealer : ABTriggerDealer
{
    public override EWCGABTriggerType TriggerType
    {
        get
        {
            return EWCGABTriggerType.SET_AB_V;
        }
    }
    public override void dealTrigger(WCGAutoBattle _ab, _AWCGBasicABTrigger _trigger)
    {
        WCGABTriggerSetIndexValue info = _trigger as WCGABTriggerSetIndexValue;
        // The variable result is truncated toward zero before the add. Value 5 with a result of
        // 2.7 stores 7, and with -2.7 stores 3.
        _ab[info.Index] = info.Value + (int)WCGSingleton<WCGABVariableDeal>.instance.CalculateVariableResult(_ab, info.ValueVariable);
    }
}
public class ABChgIndexValueDealer : ABTriggerDealer
{
    public override EWCGABTriggerType TriggerType
    {
        get
        {
            return EWCGABTriggerType.CHG_AB_VALUE;
        }
    }
    public override void dealTrigger(WCGAutoBattle _ab, _AWCGBasicABTrigger _trigger)
    {
        WCGABTriggerChgIndexValue info = _trigger as WCGABTriggerChgIndexValue;
        // Adds to the current indexed value instead of overwriting it, using the same truncated
        // sum as ABSetIndexValueDealer.
        _ab[info.Index] += info.Value + (int)WCGSingleton<WCGABVariableDeal>.instance.CalculateVariableResult(_ab, info.ValueVariable);
    }
}
public class ABStartTimerDealer : ABTriggerDealer
{
    public override EWCGABTriggerType TriggerType
    {
        get
        {
            return EWCGABTriggerType.START_TIMER;
        }
    }
    public override void dealTrigger(WCGAutoBattle _ab, _AWCGBasicABTrigger _trigger)
    {
        WCGABTriggeStartTimer triggerInfo = _trigger as WCGABTriggeStartTimer;
        // DelayMS is converted to seconds for the mono task, so 1500 becomes 1.5. The lambda
        // captures the auto battle and the trigger info until the task calls triggerTimer.
        GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() => { _ab.triggerTimer(triggerInfo.TimerID); }), triggerInfo.DelayMS / 1000.0f);
    }
}
public class ABTriggerDealerPrint : ABTriggerDealer
{
    public override EWCGABTriggerType TriggerType
    {
        get
        {
            return EWCGABTriggerType.PRINT;
        }
    }
    public override void dealTrigger(WCGAutoBattle _ab, _AWCGBasicABTrigger _trigger)
    {
        WCGABTriggerPrint info = _trigger as WCGABTriggerPrint;
        // Log output only; no auto-battle value changes.
        UnityEngine.Debug.LogWarning("Team: " + _ab.Team.GroupObj.id + " Print AB Str: "+info.text);
    }
}
// ---------------------- 需处理 Trigger 添加在此行以上
