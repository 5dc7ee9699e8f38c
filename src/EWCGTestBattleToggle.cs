/// <summary>
/// Test battle toggles, CREATE_MODE 0 through BATTLE_MODE 3.
/// </summary>
public enum EWCGTestBattleToggle
{
    CREATE_MODE,
    CREATE_NON_AI_ACTOR,
    INFINITE_HP,
    BATTLE_MODE
}
