/// <summary>
/// Holds public isAI, difficulty and autoBattleID fields, with no logic or validation.
/// </summary>
public class AiInfo {
    public bool isAI;

    public EWCGDifficulty difficulty;

    public int autoBattleID;
}
