/*
 * Static builders for task request messages in OBLANOR.p012_TaskOp. Each one creates a fresh
 * message, copies its arguments unchanged into the matching setters and returns it, without
 * sending it. Builders with no parameters return a request that carries no fields, so its type is
 * its whole content.
 */
using UnityEngine;
public static class WCGGSWriter_012_TaskOp
{
    public static OBLANOR.p012_TaskOp.OBLANOR_012_001_ReqTaskList make_001_ReqTaskList()
    {
        OBLANOR.p012_TaskOp.OBLANOR_012_001_ReqTaskList _msg = new OBLANOR.p012_TaskOp.OBLANOR_012_001_ReqTaskList();
        return _msg;
    }

    public static OBLANOR.p012_TaskOp.OBLANOR_012_002_ReqPickUpTaskPrize make_002_ReqPickUpTaskPrize(long _instanceId)
    {
        OBLANOR.p012_TaskOp.OBLANOR_012_002_ReqPickUpTaskPrize _msg = new OBLANOR.p012_TaskOp.OBLANOR_012_002_ReqPickUpTaskPrize();
        _msg.setInstanceId(_instanceId);
        return _msg;
    }
    
    public static OBLANOR.p012_TaskOp.OBLANOR_012_003_ReqTaskActiveBoxInfo make_003_ReqTaskActiveBoxInfo()
    {
        return new OBLANOR.p012_TaskOp.OBLANOR_012_003_ReqTaskActiveBoxInfo();
    }

    public static OBLANOR.p012_TaskOp.OBLANOR_012_004_ReqPickUpTaskActiveBoxPrize make_004_ReqPickUpTaskActiveBoxPrize()
    {
        OBLANOR.p012_TaskOp.OBLANOR_012_004_ReqPickUpTaskActiveBoxPrize _msg = new OBLANOR.p012_TaskOp.OBLANOR_012_004_ReqPickUpTaskActiveBoxPrize();
        return _msg;
    }
    
    /// <summary>
    /// Despite the method name, this builds OBLANOR_012_005_ReqSwitchTask with the given instance
    /// id; the refresh request, which takes no id, comes from make_007_ReqRefreshTask.
    /// </summary>
    public static OBLANOR.p012_TaskOp.OBLANOR_012_005_ReqSwitchTask make_005_ReqRefreshTask(long _instanceId)
    {
        OBLANOR.p012_TaskOp.OBLANOR_012_005_ReqSwitchTask _msg = new OBLANOR.p012_TaskOp.OBLANOR_012_005_ReqSwitchTask();
        _msg.setInstanceId(_instanceId);
        return _msg;
    }
    
    /// <summary>
    /// Sets both the task instance id and the accept flag, so one confirmation refers to exactly
    /// one task.
    /// </summary>
    public static OBLANOR.p012_TaskOp.OBLANOR_012_006_ReqConfrimSwitchTask make_006_ReqConfrimSwitchTask(long _instanceId, bool _isAccept)
    {
        OBLANOR.p012_TaskOp.OBLANOR_012_006_ReqConfrimSwitchTask _msg = new OBLANOR.p012_TaskOp.OBLANOR_012_006_ReqConfrimSwitchTask();
        _msg.setInstanceId(_instanceId);
        _msg.setIsAccept(_isAccept);
        return _msg;
    }
    public static OBLANOR.p012_TaskOp.OBLANOR_012_007_ReqRefreshTask make_007_ReqRefreshTask()
    {
        OBLANOR.p012_TaskOp.OBLANOR_012_007_ReqRefreshTask _msg = new OBLANOR.p012_TaskOp.OBLANOR_012_007_ReqRefreshTask();
        return _msg;
    }
}
