/*
 * Counts an integer from a start value up to a maximum over a given number of real-time seconds,
 * passing each frame's value to a callback and then calling a completion action. It runs as a
 * self-rescheduling frame task. It stops early when the stop predicate returns true, or when the
 * serial from the supplied getter no longer matches the one it was created with.
 */
using UnityEngine;
using System;
using GarvaFen;
/// <summary>
/// 根据时间差值数字
/// </summary>

public class WCGMonoTaskLerpValueByTime : _IALBaseMonoTask
{
    //开始数字
    private int startNum = 0;
    //现在的数字
    private int nowNum = 0;
    //最大数字
    private int maxNum = 0;
    //停止Lerp动画的条件
    private Func<bool> chuckStopFun;
    //操作过程
    private Action<int> action = null;
    //操作完成后需要做的动作
    private Action onActionDone = null;


    //持续时间
    private float durationTime = 0;
    //开始时间
    private float startTime = 0;
    //速度计算 
    private float speed = 0;


    private long serialize = 0;
    private Func<long> getOrigSerialize = null;

    public WCGMonoTaskLerpValueByTime(Func<bool> _chuckStopFun, long _serialize, int _startNum, int _maxNum, float _durationTime, Action<int> _action, Func<long> _getOrigSerialize, Action _onActionDone = null)
    {
        chuckStopFun = _chuckStopFun;
        serialize = _serialize;
        startNum = _startNum;
        maxNum = _maxNum;
        action = _action;
        durationTime = _durationTime;
        // Units per second: from 0 to 100 over 2 seconds gives 50, so 0.5 s after creation the
        // value is 25.
        speed = (maxNum - startNum) / durationTime;
        startTime = Time.realtimeSinceStartup;
        onActionDone = _onActionDone;
        getOrigSerialize = _getOrigSerialize;
    }

    public long Serialize
    {
        get
        {
            return serialize;
        }
    }
    public void deal()
    {
        if (chuckStopFun())
        {
            return;
        }

        if (getOrigSerialize == null ||
            getOrigSerialize() != serialize
            )
        {
            return;
        }

        // The completion action runs on the frame after the value reaches the maximum, because
        // reaching it still calls action and reschedules once.
        if (nowNum >= maxNum)
        {
            if (null != onActionDone)
                onActionDone();
            return;
        }

        nowNum = startNum + Mathf.RoundToInt(speed * (Time.realtimeSinceStartup - startTime));

        if (nowNum > maxNum)
        {
            nowNum = maxNum;
        }

        if (null != action)
        {
            action(nowNum);
        }

        ALMonoTaskMgr.instance.addNextFrameTask(this);
    }

}
