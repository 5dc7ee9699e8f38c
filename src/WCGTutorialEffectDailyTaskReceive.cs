/// <summary>
/// Tutorial effect that holds a list of task IDs read from colon-separated text. readVariable
/// rejects null or empty text up front, then parses each field in order. Any bad field discards the
/// partly filled list and returns null.
/// </summary>
public class WCGTutorialEffectDailyTaskReceive : _AWCGTutorialEffectInfo
{
    private System.Collections.Generic.List<long> _m_lTaskIdList;

    protected WCGTutorialEffectDailyTaskReceive()
    {
   
    }

    public System.Collections.Generic.List<long> taskIdList
    {
        get { return _m_lTaskIdList; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.C_D_TASK_RECEIVE; }
    }

    public static WCGTutorialEffectDailyTaskReceive readVariable(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_D_TASK_RECEIVE example: enum:taskId:taskId....， Error Str: " + _str);
            return null;
        }
        WCGTutorialEffectDailyTaskReceive result = new WCGTutorialEffectDailyTaskReceive();

        result._m_lTaskIdList = new System.Collections.Generic.List<long>();
        try
        {
            // Example: "11:12:13" gives [11, 12, 13], and "11::13" fails at the empty middle
            // field. Duplicate IDs are kept as given.
            string[] taskArr = _str.Split(':');
            for (int i = 0; i < taskArr.Length; i++)
            {
                result._m_lTaskIdList.Add(long.Parse(taskArr[i]));
            }
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_D_TASK_RECEIVE example: enum:taskId:taskId....， Error Str: " + _str);
            return null;
        }
    }
}
