/*
 * Per-frame task that moves a float from a start value towards a maximum at a fixed rate over a
 * real-time duration. Each value is passed to action, and onActionDone runs once the maximum is
 * reached. After each step the task re-queues itself for the next frame. It stops without the done
 * callback when chuckStopFun returns true or when getOrigSerialize no longer returns this task's
 * serial.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGMonoTaskLerpFloatByTime : _IALBaseMonoTask
{
    #region ParamString
    private float startNum;
    private float nowNum;
    private float maxNum;
    private Func<bool> chuckStopFun;
    private System.Action<float> action;
    private Action onActionDone;
    private float durationTime;
    private float startTime;
    private float speed;
    
    private long serialize;
    private Func<long> getOrigSerialize;
    #endregion
    
    #region Constructor
    public WCGMonoTaskLerpFloatByTime(Func<bool> _chuckStopFun, long _serialize, float _startNum, float _maxNum
        ,float _durationTime, System.Action<float> _action, Func<long> _getOrigSerialize, System.Action _onActionDone = null)
    {
        chuckStopFun = _chuckStopFun;
        serialize = _serialize;

        startNum = _startNum;
        maxNum = _maxNum;
        action = _action;
        durationTime = _durationTime;
        // For example, start 0, max 100 and duration 2 give 50 per second, so 0.5 s after
        // construction the value is 25.
        speed = (maxNum - startNum) / durationTime;
        startTime = Time.realtimeSinceStartup;
        onActionDone = _onActionDone;
        getOrigSerialize = _getOrigSerialize;
    }
    #endregion

    #region Property
    public long Serialize
    {
        get
        {
            return serialize;
        }
    }
    #endregion

    #region interface
    public void deal()
    {
        if (chuckStopFun.Invoke())
        {
            return;
        }
        

        if (getOrigSerialize == null || getOrigSerialize.Invoke() != serialize)
        {
            return;
        }

        // nowNum is 0 before the first step, so a maximum of 0 or less finishes at once without
        // calling action. Otherwise the done callback fires on the frame after the clamped maximum
        // was passed to action, and the task is not re-queued.
        if (nowNum >= maxNum)
        {
            if (null != onActionDone)
            {
                onActionDone.Invoke();
            }
            return;
        }
        
        nowNum = startNum + speed * (Time.realtimeSinceStartup - startTime);

        // Clamping ensures the last value action receives is exactly maxNum, even when a frame
        // overshoots.
        if (nowNum > maxNum)
        {
            nowNum = maxNum;
        }
        
        if(null != action)
            action.Invoke(nowNum);

        ALMonoTaskMgr.instance.addNextFrameTask(this);
    }
    #endregion
    
}
