/// <summary>
/// Parses strings such as "1:10;2:20" into pairs of times and gem cost. getTimesPriceList splits
/// the string on semicolons and passes each piece to read, which splits on a colon.
/// </summary>
[System.Serializable]
public class WCGTimesPrice
{
    public int times;
    public int gem_cost;

    /// <summary>
    /// 解析以分号分隔的次数价格列表
    /// </summary>
    static public System.Collections.Generic.List<WCGTimesPrice> getTimesPriceList(string _str)
    {
        // Null or empty input returns null rather than an empty list, so callers must handle both
        // outcomes.
        if(string.IsNullOrEmpty(_str))
            return null;

        WCGTimesPrice price = null;
        string[] parts = _str.Split(';');
        System.Collections.Generic.List<WCGTimesPrice> list = new System.Collections.Generic.List<WCGTimesPrice>();
        for(int i = 0; i < parts.Length; i++)
        {
            // Blank pieces, such as the empty one after the trailing ';' in "1:10;", are skipped.
            // Pieces that read rejects are left out as well, so the list can be shorter than
            // parts.
            if(string.IsNullOrEmpty(parts[i]))
                continue;

            price = read(parts[i]);
            if(null != price)
                list.Add(price);
        }

        return list;
    }

    /// <summary>
    /// 解析单个 次数:价格 数据
    /// </summary>
    static public WCGTimesPrice read(string _str)
    {
        WCGTimesPrice price = new WCGTimesPrice();
        if(string.IsNullOrEmpty(_str))
            return null;

        string[] values = _str.Split(':');
        // A piece such as "5" or "1:2:3" fails this check, is logged and yields null.
        if(values.Length != 2)
        {
            UnityEngine.Debug.LogError("数据解析失败， " + _str);
            return null;
        }

        // int.Parse throws on text such as "a:10", and the exception is not caught by either
        // method.
        price.times = int.Parse(values[0]);
        price.gem_cost = int.Parse(values[1]);
        return price;
    }
}
