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
}
