/// <summary>
/// Tutorial effect that holds one task ID, parsed from the argument text by readVariable.
/// </summary>
public class WCGTutorialEffectTaskGoTo : _AWCGTutorialEffectInfo
{
    private long _m_lTaskId;

    protected WCGTutorialEffectTaskGoTo()
    {
   
    }

    public long taskId
    {
        get { return _m_lTaskId; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.C_D_TASK_GO; }
    }

    public static WCGTutorialEffectTaskGoTo readVariable(string _str)
    {
        WCGTutorialEffectTaskGoTo result = new WCGTutorialEffectTaskGoTo();
        try
        {
            result._m_lTaskId = long.Parse(_str);
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_D_TASK_GO example: enum:taskId Error Str: " + _str);
        }
        // A failed parse is only logged. The instance is still returned with taskId left at 0.
        return result;
    }
}
