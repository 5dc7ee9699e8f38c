/// <summary>
/// Tutorial effect that holds a list of summon IDs from colon-separated text. readVariable rejects
/// empty text, then parses each field in order. One bad field drops the whole list and returns
/// null.
/// </summary>
public class WCGTutorialEffectReceiveSummonBookReward : _AWCGTutorialEffectInfo
{
    private System.Collections.Generic.List<long> _m_lSummonIdList;

    protected WCGTutorialEffectReceiveSummonBookReward()
    {

    }

    public System.Collections.Generic.List<long> summonIdList
    {
        get { return _m_lSummonIdList; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.C_RECEIVE_SUMMON_REWARD; }
    }

    public static WCGTutorialEffectReceiveSummonBookReward readVariable(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_OPEN_SUMMON_BOOK example: enum:summonId:summonId....， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectReceiveSummonBookReward result = new WCGTutorialEffectReceiveSummonBookReward();

        result._m_lSummonIdList = new System.Collections.Generic.List<long>();

        try
        {
            // Example: "3:8" gives [3, 8], and a trailing colon as in "3:8:" leaves an empty last
            // field that fails to parse.
            string[] bookArr = _str.Split(':');
            for (int i = 0; i < bookArr.Length; i++)
            {
                result._m_lSummonIdList.Add(long.Parse(bookArr[i]));
            }
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_OPEN_SUMMON_BOOK example: enum:summonId:summonId....， Error Str: " + _str);
            return null;
        }
    }
}
