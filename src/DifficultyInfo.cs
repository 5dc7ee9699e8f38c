/// <summary>
/// One robot difficulty of the difficulty picker: its place in the list, shown name and level.
/// </summary>
public class DifficultyInfo
{
    private int _m_iIndex;
    private string _m_sDifficultyName;
    private EWCGDifficulty _m_eDifficultyLevel;

    public DifficultyInfo(int _index, string _name, EWCGDifficulty _level)
    {
        _m_iIndex = _index;
        _m_sDifficultyName = _name;
        _m_eDifficultyLevel = _level;
    }

    public int Index { get { return _m_iIndex; } }
    public string DifficultyName { get { return _m_sDifficultyName; } }
    public EWCGDifficulty DifficultyLevel { get { return _m_eDifficultyLevel; } }
}
