/// <summary>
/// Arithmetic operators ADD through DIV numbered 1 to 4, with NONE as 0.
/// </summary>
public enum EWCGABVariableCalType
{
    NONE,
    ADD,
    SUB,
    MUL,
    DIV,
}
