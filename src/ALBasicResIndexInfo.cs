using System;

/// <summary>
/// The index of a resource: its main and sub id; subclasses name the bundle and object.
/// </summary>
[Serializable]
public abstract class ALBasicResIndexInfo
{
    public int mainId;
    public int subId;

    protected ALBasicResIndexInfo()
    {
    }

    /// <summary>
    /// Reads "mainId:subId"; with fewer than two parts it warns, naming the column, and leaves both
    /// ids unchanged.
    /// </summary>
    public void readIndex(string _str, string _columnName = "")
    {
        string[] arr = _str.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
        if (arr.Length < 2)
        {
            UnityEngine.Debug.LogWarning("No main and sub id! columnName: " + _columnName);
            return;
        }
        mainId = int.Parse(arr[0]);
        subId = int.Parse(arr[1]);
    }
}
